/*
 * Plain controller behind one AwardUI. SetAward stores a reward. ShowAward fades the view out when
 * no reward is set; otherwise it looks up the reward's item and pushes the item's icon and name,
 * plus the reward's amount, into the view.
 */
using System;
using Assets.Script.DataAccess;
using UnityEngine;

public class AwardController
{
    private AwardUI awardUI;
    private Assets.Script.DataAccess.Reward rewardData;

    public AwardController(AwardUI awardUI)
    {
        this.awardUI = awardUI;
    }


    public void SetAward(Assets.Script.DataAccess.Reward rewardData)
    {
        this.rewardData = rewardData;
    }

    public void Hide()
    {
        awardUI.Hide();
    }

    public void ShowAward()
    {
        // With a null reward the view fades out instead of showing an empty slot.
        if (rewardData == null)
        {
            awardUI.FadeOut();
            return;
        }
        ItemDAO itemDAO = DAOFactory.GetDAO(DAOType.Item) as ItemDAO;
        try
        {
            Item item = itemDAO.FindItem(rewardData.itemID);

            // Hides the slot first. SetTexture shows it again: at once for system and other types,
            // and only after the bundle loads for dating CGs and clothes.
            awardUI.Hide();
            awardUI.SetTexture(item.icon, item.type);
            awardUI.SetAwardName(item.name);
            awardUI.SetAwardAmount(rewardData.amount);
        }
        catch (NullReferenceException ex)
        {
            Debug.LogWarning(ex);
        }
    }
}
