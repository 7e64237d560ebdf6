/*
 * Life handbook button. It draws through its controller in Start and, on click, passes DisplayUI
 * to ClickEvent as the callback.
 */
using UnityEngine;

/// <summary>
/// 生活手冊按鈕: 點擊開啟生活手冊, 關閉後刷新可領取提示
/// </summary>
public class LifeUI : MonoBehaviour
{
    public UncheckNotifyBase prompt;

    private LifeUIController controller;

    void Start()
    {
        controller = new LifeUIController(this);
        controller.DisplayUI();
    }

    void OnClick()
    {
        controller.ClickEvent(controller.DisplayUI);
    }
}
