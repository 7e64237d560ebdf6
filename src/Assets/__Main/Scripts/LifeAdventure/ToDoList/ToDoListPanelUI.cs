using UnityEngine;
using System;

/// <summary>
/// 待辦清單面板: 每日或人生模式, 關閉時呼叫 onFinish
/// </summary>
public class ToDoListPanelUI : MonoBehaviour
{
    public Action onFinish;
    public bool IsDailyMode;

    public void ToDailyMode()
    {
        IsDailyMode = true;
    }

    public void ToLifeMode()
    {
        IsDailyMode = false;
    }

    public void OnCloseClick()
    {
        if (onFinish != null)
        {
            onFinish();
        }
        Destroy(gameObject);
    }
}
