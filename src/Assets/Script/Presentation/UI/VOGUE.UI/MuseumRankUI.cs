/*
 * Fills a museum ranking board from parallel lists. Names go into labels in order, and cloth
 * strings dress the matching models. Extra models with no cloth string are hidden. The background
 * loads from an asset bundle only for runway boards.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class MuseumRankUI : MonoBehaviour {

    public List<UILabel> playerNameList;

    public List<ModelDressUI> modelDressUIList;

    public UITexture background;

    public GameObject modelRoot;

    private void Awake()
    {
    }

    public void SetBackground(string name, bool isRunway)
    {
        if (isRunway == true)
        {
        AssetBundleService.Load(name, assets =>
            { background.mainTexture = assets.RunwayTopBG; },true);

        }
    }

    /// <summary>
    /// Fills only as many labels as exist; extra names are ignored.
    /// </summary>
    public void SetPlayerNameLabel(List<string> name)
    {
        for (int i = 0; i < name.Count; i++)
        {
            if (i >= playerNameList.Count)
                break;

            playerNameList[i].text = name[i];
        }
    }

    /// <summary>
    /// Walks the models, not the strings. With 3 models and 2 cloth strings, the third model is
    /// deactivated.
    /// </summary>
    public void SetModelDress(List<string> clothList)
    {
        for (int i = 0; i < modelDressUIList.Count; i++)
        {
            if (i >= clothList.Count)
            {
                modelDressUIList[i].gameObject.SetActive(false);
                continue;
            }
            var clothIDList = SplitStringCloth(clothList[i]);
            modelDressUIList[i].dressingController.OutsideDataCloth(clothIDList);
        }
    }

    /// <summary>
    /// "12,34" becomes [12, 34]; an empty string or a non-numeric piece makes Convert.ToInt32 throw
    /// FormatException.
    /// </summary>
    private List<int> SplitStringCloth(string cloth)
    {
        string[] result = cloth.Split(',');
        List<int> clothIDList = new List<int>();
        for (int i = 0; i < result.Length; i++)
        {
            int clothID = Convert.ToInt32(result[i]);
            clothIDList.Add(clothID);
        }
        return clothIDList;
    }
}
