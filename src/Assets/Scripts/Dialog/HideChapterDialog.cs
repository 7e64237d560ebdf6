/*
 * Hidden-chapter dialog view that registers with the player data DAO in Start and unregisters in
 * OnDestroy. While registered, each UpdataVisual call runs the caller's ObservEvent so the caller
 * can redraw the labels. Left and right clicks pass the dialog to caller-set callbacks.
 */
using UnityEngine;
using System;

/// <summary>
/// 隱藏章節的 Dialog: 解鎖條件, 目前的愛心, 花費; 玩家資料更新時重新顯示
/// </summary>
public class HideChapterDialog : MonoBehaviour, IObservVisual
{
	public UILabel titleEpisode;
	public UILabel titleLabel;
	public UILabel loveNumber;
	public UILabel contentHint;
	public UILabel contentSpend;
	public UILabel rightButtonLabel;
	public UILabel socialTicketNumber;
	public GameObject systemTicketRoot;
	public UITexture DialogImage;

	public Action<HideChapterDialog> OnLeftButtonClick;
	public Action<HideChapterDialog> OnRightButtonClick;
	public Action ObservEvent;

	void Start()
	{
		((PlayerDataDAO)DAOFactory.GetProxyDAO(ProxyDAOType.PlayerData)).RegistObserver(this);
	}

	void OnDestroy()
	{
		((PlayerDataDAO)DAOFactory.GetProxyDAO(ProxyDAOType.PlayerData)).RemoveRegister(this);
	}

	/// <summary>
	/// The player data DAO calls this as an observer. Nothing happens when ObservEvent is unset.
	/// </summary>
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
