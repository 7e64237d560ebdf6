/*
 * Shows one winner entry: it dresses a model from the comma-separated cloth IDs in Data, loads a
 * magazine background and the player name, and reports clicks with the entry's VogueID. Data must
 * be assigned before DisplayModel, SetSprite or ClickEvent is used.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Assets.Script.DataAccess.DataStruct;

public class LastWinnerUI : MonoBehaviour
{
    public VoguePlayerData Data;
    public ModelDressUI RankModel;
    public UITexture lastWeekBG;
    public UITexture lastWeekFG;
    public UILabel playerNameLab;
    public Action<int> onClick;

    public void DisplayModel()
    {
        if (Data != null)
        {
            string cloth = Data.ClothID;
            string[] clothSplit = cloth.Split(',');

            // An empty ClothID hides the model and returns before any parsing, because
            // Convert.ToInt32 on the empty split piece would throw.
            if (cloth.Length <= 0)
            {
                RankModel.model.gameObject.SetActive(false);
                return;
            }

            List<int> itemList = new List<int>();
            // Example: "101,205" becomes [101, 205] in split order; a non-numeric piece throws
            // FormatException.
            for (int i = 0; i < clothSplit.Length; i++)
            {
                itemList.Add(Convert.ToInt32(clothSplit[i]));
            }

            RankModel.dressingController.OutsideDataCloth(itemList);
        }
    }

    /// <summary>
    /// The texture comes from the Vogue record found by Data.VogueID, not from the spritePath
    /// argument, so Data must already be set.
    /// </summary>
    public void SetSprite(string spritePath)
    {
        VogueDAO dao = (VogueDAO)DAOFactory.GetDAO(DAOType.Vogue);
        Vogue data = dao.FindVogue(Data.VogueID);
        playerNameLab.text = Data.PlayerName;
        AssetBundleService.Load(data.Image, assets => { this.lastWeekBG.mainTexture = assets.RunwayMagazine; },true);
    }

    public void ClickEvent()
    {
        if (Data != null && onClick != null)
            onClick(Data.VogueID);
    }

    void OnDestroy()
    {
        onClick = null;
        this.lastWeekFG = null;
        this.Data = null;
        this.RankModel = null;
        this.lastWeekBG = null;
    }
}
