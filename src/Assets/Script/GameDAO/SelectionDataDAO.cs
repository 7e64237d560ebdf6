/*
 * Loads the selection table under the key "selection" and returns every entry for a given chapter.
 */
using System.Collections.Generic;
using UnityEngine;
using Assets.Script.DataAccess;

public class SelectionDataDAO : IDAO
{
    public SelectionDataList selectionList;

    public SelectionDataDAO()
        : base()
    {
        selectionList = new SelectionDataList();
    }

    public void LoadData()
    {
        selectionList = DAOStaticService.Get<SelectionDataList>("selection");
    }

    public List<SelectionData> FindSelections(int chapterID)
    {
        // FindAll returns a new list, which is empty when no entry has that chapterID.
        return selectionList.allData.FindAll(e => e.chapterID == chapterID);
    }
}
