/*
 * Keeps the background table that LoadData reads from the static "background" source and maps a
 * background id to its asset bundle name.
 */
using Assets.Script.DataAccess.DataStruct;
using System;
using UnityEngine;




public class BackgroundDAO : IDAO
{
    private BackgroundList BackgroundList;

    public BackgroundDAO()
    {
        BackgroundList = new BackgroundList();
    }

    ~BackgroundDAO()
    {
        BackgroundList = null;
    }




    public void LoadData()
    {
        BackgroundList = DAOStaticService.Get<BackgroundList>("background");
    }

    public BackgroundList GetOutfitBackgroundList()
    {
        return BackgroundList;
    }

    public string FindAssetBundleName(int id)
    {
        var source = BackgroundList.allData.Find(e => e.backgroundID.Equals(id));

        if (source != null)
        {
            return source.bundleName;
        }

        // No background with this id gives an empty string, not null, so callers must test for
        // string.Empty.
        return string.Empty;
    }
}
