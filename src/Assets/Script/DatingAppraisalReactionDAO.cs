/*
 * Loads dating reactions from the static data store under the key dating_reaction and returns
 * those for a given dating ID.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System;
using Assets.Script.DataAccess.DataStruct;

public class DatingAppraisalReactionDAO : IDAO
{
    private DatingAppraisalReactionList ReactionList;

    public DatingAppraisalReactionDAO()
    {
        ReactionList = new DatingAppraisalReactionList();
    }

    public void LoadData()
    {
        ReactionList = DAOStaticService.Get<DatingAppraisalReactionList>("dating_reaction");
    }


    /// <summary>
    /// Call LoadData first; until then lookups search the list object made in the constructor. With
    /// no match a fresh empty list is returned, never null.
    /// </summary>
    public List<DatingAppraisalReaction> FindDatingAppraisalReactionsByDatingID(int datingID)
    {
        List<DatingAppraisalReaction> reactions = ReactionList.allData.FindAll(e => e.DatingID.Equals(datingID)).ToList();

        if(reactions.Count < 1)
        {
            return new List<DatingAppraisalReaction>();
        }
        else
        {
            return reactions;
        }
    }
}
