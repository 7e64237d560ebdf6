/*
 * Lays out a list of outfit boxes. Each pre-made OutfitBoxDisplayer is paired by index with an
 * OutfitBox record, and its model is dressed from the record's comma-separated cloth IDs. The
 * displayer also gets the theme's player background, the time and, for social boxes, the owner
 * name. The displayer transforms and the first displayer's background size then go to a
 * VirtualAlignService, which positions the boxes. Icons load separately through
 * SetLoadImageControllerData. Both loops index the record list by the displayer count, so it must
 * be at least that long.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Assets.Script.Application.Controller.OutfitBox;

public class SetOutfitBoxImageController
{
    private List<OutfitBoxDisplayer> DisplayerList;
    private List<Transform> TransformList;
    private float Width;
    private float Height;

    public SetOutfitBoxImageController(List<OutfitBoxDisplayer> displayerlist)
    {
        TransformList = new List<Transform>();
        DisplayerList = displayerlist;
    }

    ~SetOutfitBoxImageController()
    {
        DisplayerList = null;
        TransformList = null;
    }

    public void DisplayImage(List<OutfitBox> inforlist, float factor, VirtualAlignService aligService)
    {
        SetUIDispalyer(inforlist);

        // SetUIDispalyer must run first so TransformList, Width and Height are filled before the
        // align service reads them.
        aligService.SetData(TransformList, Width, Height);
        aligService.Align(0f);
    }

    public void SetLoadImageControllerData(List<OutfitBox> inforlist)
    {
        for (int i = 0; i < DisplayerList.Count; i++)
        {
            // 設定IconPath
            DetectDistanceToLoadImage loader = DisplayerList[i].gameObject.GetComponent<OutfitBoxDisplayer>().iconLoader;
            PlayerData player = inforlist[i].TargetPlayerData;
            // Each loader gets the target player's icon path and starts loading right away.
            loader.Init(player.IconPath);
            loader.LoadImage();
        }
    }

    private void SetUIDispalyer(List<OutfitBox> inforlist)
    {
        ThemeDAO theme_dao = (ThemeDAO)DAOFactory.GetDAO(DAOType.Theme);
        BackgroundDAO background_dao = (BackgroundDAO)DAOFactory.GetDAO(DAOType.Background);

        for (int i = 0; i < DisplayerList.Count; i++)
        {
            // A null record is skipped, so its displayer keeps its previous state and its
            // transform is not added for alignment.
            if (inforlist[i] == null)
            {
                continue;
            }

            // The record's cloth string, e.g. "3,15,27", becomes the ID list [3, 15, 27] used to
            // dress the model.
            List<int> clothlist = SplitClothData(inforlist[i].ClothData);

            Theme theme = theme_dao.FindTheme(inforlist[i].ThemeID);

            string bg_name = background_dao.FindAssetBundleName(theme.playerBGID);

            DisplayerList[i].Init(inforlist[i]);

            DisplayerList[i].SetModel(clothlist);
            DisplayerList[i].SetModelBackground(bg_name);

            DisplayerList[i].SetTime(inforlist[i].Time);
            // Appending the index makes the names distinct; for example, a displayer named Box at
            // index 2 becomes Box2, and the suffix is appended again on every call.
            DisplayerList[i].gameObject.name += i;

            // Only social outfit boxes show the owner's name and get their model mirrored.
            if (OutfitBoxController.OutfitBoxType == OutfitBoxType.SocialOutfitBoxType)
            {
                DisplayerList[i].SetPlayerName(inforlist[i].TargetPlayerData.PlayerName);
                SetModelTransform(DisplayerList[i].Model.transform, DisplayerList[i].ModelBackground.transform);
            }

            TransformList.Add(DisplayerList[i].gameObject.transform);
        }

        // Width and Height come from the first displayer, so the alignment uses one size for every
        // box.
        if (DisplayerList.Count > 0)
        {
            Width = DisplayerList[0].Background.width;
            Height = DisplayerList[0].Background.height;
        }
    }

    private void SetModelTransform(Transform Model, Transform ModelBackground)
    {
        // Mirrors the model's x position around the parent origin and sets z to 0, then places the
        // background 3.7 units left of the new x; for example, model x 1.2 becomes -1.2 and the
        // background goes to -4.9.
        float modelX = -Model.localPosition.x;
        float modelY = Model.localPosition.y;
        float backgroundY = ModelBackground.localPosition.y;

        Model.localPosition = new Vector3(modelX, modelY, 0);
        ModelBackground.localPosition = new Vector3(modelX - 3.7f, backgroundY, 0);
    }

    private List<int> SplitClothData(string input)
    {
        // An empty or non-numeric piece makes Convert.ToInt32 throw a FormatException, for example
        // in "3,,5".
        string[] _data = input.Split(',');
        List<int> _result = new List<int>();

        for (int i = 0; i < _data.Length; i++)
        {
            _result.Add(Convert.ToInt32(_data[i]));
        }

        return _result;
    }
}
