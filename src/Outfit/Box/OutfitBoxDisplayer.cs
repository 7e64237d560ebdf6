/*
 * Card for one outfit box. It holds the OutfitBox data passed to Init, fills the model,
 * background, date and player name, and opens a visit page on click. The static
 * OutfitBoxController.OutfitBoxType chooses the factory. My and social boxes build different visit
 * pages, and trace boxes do nothing. Destroying a card unloads unused assets.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Assets.Script.Application.Controller.OutfitBox;

public class OutfitBoxDisplayer : MonoBehaviour {
    public OutfitBox OufitBoxInfor;

    public ModelDressUI Model;
    public UITexture ModelBackground;

    public UISprite Background;

    public UILabel Time;

    public UILabel PlayerName;

    public DetectDistanceToLoadImage iconLoader;

    void OnDestroy()
    {
        Resources.UnloadUnusedAssets();
    }

    public void Init(OutfitBox data)
    {
        OufitBoxInfor = data;
    }

    public void SetModel(List<int> clothid)
    {
        Model.dressingController.OutsideDataCloth(clothid);
    }

    public void SetModelBackground(string name)
    {
        AssetBundleService.Load(name, tool => { ModelBackground.mainTexture = tool.Background; },true);
    }

    /// <summary>
    /// ToShortDateString uses the current culture's short date format.
    /// </summary>
    public void SetTime(DateTime time)
    {
        this.Time.text = time.ToShortDateString();
    }

    public void SetPlayerName(String name)
    {
        // A card with no name label silently skips the name.
        if (this.PlayerName != null)
        {
            this.PlayerName.text = name;
        }
    }

    public void ClickEvent()
    {
        // The page type comes from shared static state, not from this card, so all cards behave
        // the same way at once.
        switch (OutfitBoxController.OutfitBoxType)
        {
            case OutfitBoxType.MyOutfitBoxType:
                VisitPageServiceBase service = new MyOutfitBoxFactory(OufitBoxInfor);
                service.InitVisitPage();
                break;
            case OutfitBoxType.SocialOutfitBoxType:
                service = new SocialOutfitBoxFactory(OufitBoxInfor);
                service.InitVisitPage();
                break;
            case OutfitBoxType.TraceOutfitBoxType:
                break;
        }
    }
}
