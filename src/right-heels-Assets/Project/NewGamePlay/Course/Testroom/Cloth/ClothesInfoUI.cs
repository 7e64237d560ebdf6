/*
 * Cloth info view that holds the cloth ID list, current index and flags, and passes Update and
 * every button on to a ClothesInfoUIController made in Awake. SetData chooses the clothes to page
 * through and whether changing is allowed; BindWardrobeSlide links an optional wardrobe slider and
 * page count, which HasTestroomSlide reports on. Display then has the controller draw the UI.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 服裝資訊: 名稱、說明、圖示、其他商店的標誌; 前後一件、穿上、離開
/// </summary>
public class ClothesInfoUI : MonoBehaviour
{
    public UILabel ClothName;

    public UILabel content;

    public UITexture clothTexture;

    public UITexture btnLogo;

    public GameObject before;

    public GameObject after;

    public List<int> Cloths;

    /// <summary>
    /// Position in Cloths of the cloth shown.
    /// </summary>
    public int Index;

    public int PageMax;

    public bool canChange;

    public TweenSilderController testroomSlide;

    private ClothesInfoUIController controller;

    public bool HasTestroomSlide
    {
        get { return this.testroomSlide != null; }
    }

    void Awake()
    {
        this.controller = new ClothesInfoUIController(this);
    }

    void Update()
    {
        this.controller.Update();
    }

    public void SetData(List<int> cloths, int index, bool canChange)
    {
        this.Cloths = cloths;
        this.Index = index;
        this.canChange = canChange;
    }

    public void BindWardrobeSlide(TweenSilderController slide, int pageMax)
    {
        this.testroomSlide = slide;
        this.PageMax = pageMax;
    }

    public void Display()
    {
        this.controller.DisplayerUI();
    }

    public void BeforeEvent()
    {
        this.controller.GoToBeforeEvent();
    }

    public void AfterEvent()
    {
        this.controller.GoToAfterEvent();
    }

    public void ClickClothEvent()
    {
        this.controller.ClickClothEvent();
    }

    public void ExitEvent()
    {
        this.controller.ExitEvent();
    }

    public void OnClickLogo()
    {
        this.controller.OnClickLogo();
    }
}
