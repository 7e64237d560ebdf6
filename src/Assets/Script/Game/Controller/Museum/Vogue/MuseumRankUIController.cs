/*
 * Drives a museum rank view. Init stores the vogue ID, the runway flag and the rank list sorted by
 * ascending Rank, then RefreshUI passes the names and cloth IDs to museumRankUI as two lists in
 * that same order, so index i of both belongs to one player. Only in runway mode is the vogue's
 * image set as the background.
 */
using UnityEngine;
using System.Collections.Generic;
using Assets.Script.DataAccess.DataStruct;
using System.Linq;

public class MuseumRankUIController : MonoBehaviour
{
    private int vogueID;
    private List<RankPlayerData> playerRankList;

    public MuseumRankUI museumRankUI;

    private bool bRunway;
    public void Init(int vogueID, bool isRunway,List<RankPlayerData> rankList)
    {
        this.vogueID = vogueID;
        // Ranks 3, 1, 2 become 1, 2, 3; OrderBy is stable, so equal ranks keep their input order.
        playerRankList = rankList.OrderBy(e => e.Rank).ToList();
        this.bRunway = isRunway;
        RefreshUI();
    }

    /// <summary>
    /// Needs Init to have run first, since playerRankList is null before it.
    /// </summary>
    public void RefreshUI()
    {
        if (bRunway)
        {
            VogueDAO dao = (VogueDAO)DAOFactory.GetDAO(DAOType.Vogue);
            Vogue vogue = dao.FindVogue(vogueID);
            museumRankUI.SetBackground(vogue.Image, bRunway);
        }
        
        museumRankUI.SetPlayerNameLabel(PlayerNameList());
        museumRankUI.SetModelDress(PlayerClothList());

    }

    private List<string> PlayerNameList()
    {
        List<string> names = new List<string>();
        foreach (RankPlayerData data in playerRankList)
        {
            names.Add(data.PlayerName);
        }
        return names;
    }

    private List<string> PlayerClothList()
    {
        List<string> cloths = new List<string>();
        foreach (RankPlayerData data in playerRankList)
        {
            cloths.Add(data.ClothID);
        }
        return cloths;
    }
}
