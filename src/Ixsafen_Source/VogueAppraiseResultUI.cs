/*
 * Result view. Awake creates its controller, and Start fills the per-model result data and then
 * refreshes. The title, best icon and clicks are handled through that controller.
 */
using UnityEngine;
using System.Collections.Generic;

public class VogueAppraiseResultUI : MonoBehaviour
{
    public VogueAppraiseResultUIController VogueAppraiseResultUIController;
    public List<ModelResultUIController> ModelResultUIController;
    public UILabel Title;
    public GameObject BestIcon;

    void Awake()
    {
        VogueAppraiseResultUIController = new VogueAppraiseResultUIController(this);
    }

    // Use this for initialization
    void Start()
    {
        // Data is set before RefreshUI runs.
        VogueAppraiseResultUIController.SetModelResultUIControllerData();
        VogueAppraiseResultUIController.RefreshUI();
    }

    //設置標題
    public void SetTitle(string title)
    {
        Title.text = title;
    }

    //設置冠軍圖示
    public void SetBestIconActive(bool show)
    {
        BestIcon.SetActive(show);
    }

    //設置點擊事件
    public void OnClickEvent()
    {
        VogueAppraiseResultUIController.ClickEvent();
    }
}
