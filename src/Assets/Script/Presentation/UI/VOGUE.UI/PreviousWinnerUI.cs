/*
 * Shows a previous winner: it dresses a model from Data's comma-separated cloth IDs, loads the
 * magazine background and name, and reports clicks with the VogueID. It does nothing until
 * RankModel has a dressing controller. Data must be set before SetSprite is called.
 */
using UnityEngine;
using Assets.Script.DataAccess.DataStruct;
using System;
using System.Collections.Generic;

public class PreviousWinnerUI : MonoBehaviour
{
    public VoguePlayerData Data;
    public ModelDressUI RankModel;
    public UITexture lastWeekBG;
    public UILabel playerNameLab;
    public Action<int> onClick;

    public void DisplayModel()
    {
        // Returns early when the dressing controller is missing; the list owner calls DisplayModel
        // again when it returns, so a later call can dress it.
        if (RankModel.dressingController == null)
        {
            return;
        }
        if (Data != null)
        {
            string cloth = Data.ClothID;
            List<int> itemList = new List<int>();
            // Empty ClothID hides the model. Otherwise "101,205" dresses with [101, 205], and a
            // non-numeric piece throws FormatException.
            if (cloth.Length > 0)
            {
                string[] clothSplit = cloth.Split(',');
                for (int i = 0; i < clothSplit.Length; i++)
                {
                    itemList.Add(Convert.ToInt32(clothSplit[i]));
                }
                RankModel.dressingController.OutsideDataCloth(itemList);
            }
            else
            {
                RankModel.model.gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Loads the asset bundle named by the argument and uses its RunwayMagazine texture.
    /// </summary>
    public void SetSprite(string assetName)
    {
        playerNameLab.text = Data.PlayerName;
        AssetBundleService.Load(assetName, assets =>
        {
            this.lastWeekBG.mainTexture = assets.RunwayMagazine;
        }, true);
    }

    public void ClickEvent()
    {
        if (Data != null && onClick != null)
            onClick(Data.VogueID);
    }

    void OnDestroy()
    {
        onClick = null;
        this.Data = null;
        this.RankModel = null;
        this.lastWeekBG = null;
    }
}
