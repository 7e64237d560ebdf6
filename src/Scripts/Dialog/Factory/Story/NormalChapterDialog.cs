/*
 * Chapter dialog that registers itself as an observer of the player-data proxy DAO in Start and
 * removes itself in OnDestroy; while registered, each UpdataVisual call runs ObservEvent. Left and
 * right button clicks pass this dialog to their handlers, and any handler left null is skipped.
 */
using UnityEngine;
using System;

/// <summary>
/// 一般章節的 Dialog: 章節名稱, 花費的故事點; 玩家資料更新時重新顯示
/// </summary>
public class NormalChapterDialog : MonoBehaviour, IObservVisual
{
    public UILabel titleEpisode;
    public UILabel titleLabel;
    public UILabel contentSpend;
    public UILabel soicalTicket;
    public GameObject systemTicketRoot;

    public Action<NormalChapterDialog> OnLeftButtonClick;
    public Action<NormalChapterDialog> OnRightButtonClick;
    /// <summary>
    /// Runs on each player-data update; while null, updates change nothing here.
    /// </summary>
    public Action ObservEvent;

    void Start()
    {
        ((PlayerDataDAO)DAOFactory.GetProxyDAO(ProxyDAOType.PlayerData)).RegistObserver(this);
    }

    void OnDestroy()
    {
        ((PlayerDataDAO)DAOFactory.GetProxyDAO(ProxyDAOType.PlayerData)).RemoveRegister(this);
    }

    public void UpdataVisual()
    {
        if (ObservEvent != null)
            ObservEvent();
    }

    public void OnLeftButtonClickEvent()
    {
        if (OnLeftButtonClick != null)
            OnLeftButtonClick(this);
    }

    public void OnRightButtonClickEvent()
    {
        if (OnRightButtonClick != null)
            OnRightButtonClick(this);
    }
}
