/*
 * Looks up the choices offered for a dating scene by filtering the table loaded under the
 * "dating_selection" key on its DatingID.
 */
using Assets.Script.DataAccess.DataStruct;
using System;
using System.Collections.Generic;
using System.Linq;

public class DatingSelectionDAO : IDAO
{
    DatingSelectionList SelectionList;

    public DatingSelectionDAO()
    {
        SelectionList = new DatingSelectionList();
    }

    ~DatingSelectionDAO()
    {
        SelectionList = null;
    }

    public void LoadData()
    {
        // Replaces the empty list made in the constructor with the loaded table.
        SelectionList = DAOStaticService.Get<DatingSelectionList>("dating_selection");
    }

    public  List<DatingSelection> FindDatingSelectionList(int datingID)
    {
        // FindAll already builds a new list, and ToList copies it again; callers get a list they
        // can change without touching the table.
        List<DatingSelection> result = SelectionList.allData.FindAll(e => e.DatingID.Equals(datingID)).ToList();

        // Both branches return an empty list for an unknown id, so callers never receive null
        // here.
        if (result.Count < 1)
            return new List<DatingSelection>();

        return result;
    }

}
