/*
 * Shows a story's love score and the player's ticket counts. Init computes Loves through
 * StoryUIService and refreshes the view. RefreshUI reads the ticket totals from the player-data
 * proxy fetched in Awake, and OnClickAddTicket opens a buy-ticket dialog.
 */
using System.Collections.Generic;
using UnityEngine;

public class StoryUIController : MonoBehaviour
{
    public PlayerDataDAO playerDAO;

    public StoryUI storyUI;

    private void Awake()
    {
        this.playerDAO = DAOFactory.GetProxyDAO(ProxyDAOType.PlayerData) as PlayerDataDAO;
    }

    public int Loves
    {
        get;
        set;
    }

    public void Init(int storyid)
    {
        StoryUIService storyUIService = new StoryUIService();
        this.Loves = storyUIService.CountScore(storyid);

        this.RefreshUI();
    }

    public void OnClickAddTicket()
    {
        StaticMessagePatternDAO oDao = DAOFactory.GetDAO(DAOType.MessagePattern) as StaticMessagePatternDAO;
        // The dialog text comes from the message-pattern table.
        string strContent = oDao.FindMessagePattern(509);
        BuyTicketDialogFactory factory = new BuyTicketDialogFactory(strContent,
                new List<int> { 84, 85, 86 });
        factory.CreateDialog();
    }


    /// <summary>
    /// Relies on Awake having set playerDAO. Loves stays 0 until Init runs.
    /// </summary>
    public void RefreshUI()
    {
        PlayerData playerData = this.playerDAO.PlayerData;

        this.storyUI.SetLoves(this.Loves);
        this.storyUI.SetSystemTicketSpirte(playerData.SystemPoints);
        this.storyUI.SetSocialTickets(playerData.SocialPoints);
    }
}
