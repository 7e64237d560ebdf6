/*
 * Builds a wardrobe of hanger pages for one cloth main type. FindWardrobeUIBackground must come
 * first to pick the display type from MainTypeID. HangerProduce then creates hangers through
 * HangerLoaderService and splits ClothList across them, and SetPageController reports the page
 * count. PlayHangerOut slides the wardrobe off; when the tween ends, it destroys the wardrobe and
 * calls CreateWardrobe.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class LocalWardrobeUIController
{
    public LocalWardrobeUIController(LocalWardrobeUI wardrobeUI)
    {
        this.LocalWardrobeUI = wardrobeUI;
        this.SlideMaskController = this.LocalWardrobeUI.SlideMaskController;
        HangerUIList = new List<HangerUIController>();
    }

    ~LocalWardrobeUIController()
    {
        this.LocalWardrobeUI = null;
        this.SlideMaskController = null;
        this.HangerUIList = null;
        this.ClothList = null;
    }

    public int MainTypeID
    {
        get;
        set;
    }

    public List<ClothData> ClothList
    {
        get;
        set;
    }

    public Action CreateWardrobe;

    private LocalWardrobeUI LocalWardrobeUI;

    private ShowerType DisplayType;

    private TweenSilderController SlideMaskController;

    private List<HangerUIController> HangerUIList;

    /// <summary>
    /// Slide-out time in seconds for PlayHangerOut.
    /// </summary>
    private float Duration = 0.3f;

    public void FindWardrobeUIBackground()
    {
        ClothMainTypeDAO mainTypeDAO = DAOFactory.GetDAO(DAOType.ClothMainType) as ClothMainTypeDAO;
        DisplayType = mainTypeDAO.FindMainTypeByTypeID(MainTypeID).Displayer;
    }

    public void HangerProduce()
    {
        LoadHanger();
        SetHangerControllerData();
    }

    public void SetPageController()
    {
        int pageNumber = this.HangerUIList.Count;

        // An empty wardrobe still reports one page.
        if(pageNumber == 0)
        {
            pageNumber++;
        }

        this.LocalWardrobeUI.TestroomPageUIController.PageNumber = pageNumber;
    }

    public void PlayHangerOut()
    {
        TweenPosition tween = this.LocalWardrobeUI.TweenPosition;
        tween.SetOnFinished(this.CreateWardrobeUI);
        tween.duration = this.Duration;
        tween.from = this.LocalWardrobeUI.gameObject.transform.localPosition;
        tween.to = new Vector3(-720f, 0, 0);
        // Resetting before PlayForward restarts the tween from the current position, even if it
        // has run before.
        tween.ResetToBeginning();
        tween.PlayForward();
    }

    private void LoadHanger()
    {
        Transform root = this.LocalWardrobeUI.HangerRoot;
        float width = this.LocalWardrobeUI.gameObject.GetComponent<UIPanel>().width;

        HangerLoaderService service = new HangerLoaderService(ClothList.Count, root, width);

        // An empty ClothList gets a single empty hanger page, and HangerUIList stays empty, so
        // SetHangerControllerData does nothing.
        if(ClothList.Count != 0)
        {
            int hangerPageNumber = service.HangerPageProduce(DisplayType);
            this.HangerUIList = service.HangerUIList;

            SlideMaskController.SetPages(hangerPageNumber, width, 0);
        }
        else
        {
            service.CreateNullHanger(DisplayType);
            SlideMaskController.SetPages(1, width, 0);
        }
    }

    private void SetHangerControllerData()
    {
        if (this.HangerUIList.Count > 0)
        {
            // Every hanger is taken to hold as many cloths as the first. With 13 cloths, 6 per
            // hanger and three hangers, the hangers get items 0-5, 6-11 and 12.
            int clothCount = this.HangerUIList[0].Count;
            // Each hanger receives the full ID list, so the info message can find a cloth's
            // position in the whole wardrobe.
            List<int> listClothID = new List<int>();
            foreach(ClothData data in ClothList)
            {
                listClothID.Add(data.clothID);
            }

            for (int hangerIndex = 0; hangerIndex < this.HangerUIList.Count; hangerIndex++)
            {
                List<ClothData> listClothData = new List<ClothData>();
                for (int clothIndex = 0; clothIndex < clothCount; clothIndex++)
                {
                    if (hangerIndex * clothCount + clothIndex < ClothList.Count)
                    {
                        listClothData.Add(ClothList[hangerIndex * clothCount + clothIndex]);
                    }
                    else
                    {
                        break;
                    }
                }

                this.HangerUIList[hangerIndex].Init(listClothData, listClothID);
            }
        }
    }

    private void CreateWardrobeUI()
    {
        
        // Without a CreateWardrobe callback, the finished tween leaves the wardrobe in place.
        if (this.CreateWardrobe != null)
        {
            UnityEngine.Object.Destroy(this.LocalWardrobeUI.gameObject);
            // The old wardrobe is destroyed and unused assets are unloaded before the callback
            // runs.
            Resources.UnloadUnusedAssets();

            this.CreateWardrobe();
        }
    }
}
