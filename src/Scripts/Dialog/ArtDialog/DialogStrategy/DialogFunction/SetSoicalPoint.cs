/*
 * Strategy that writes the player's social point count, read from the player-data proxy DAO, into
 * a label each time DispalyUI runs.
 */
using UnityEngine;

public class SetSoicalPoint : IDialogStategy
{
	/*-------------SetSoicalPoint---------------
	 * 顯示PlayerData裡玩家的社交點。但是達到1000則顯示+999
	 * 
	 * 
	 * 13.10.10
	 * -------------------------------*/

    UILabel SoicalPoint;
	
	public SetSoicalPoint(UILabel socialpoint)
	{
        this.SoicalPoint = socialpoint;
	}
	
	public void DispalyUI()
    {
        PlayerDataDAO playerdao = DAOFactory.GetProxyDAO(ProxyDAOType.PlayerData) as PlayerDataDAO;
        // Counts from 0 to 999 show as plain digits, while 1000 or more always shows the fixed
        // text +999, so 1500 shows +999.
        if (playerdao.SocialPoint < 1000)
        {
            this.SoicalPoint.text = playerdao.SocialPoint.ToString();
        }
        else
        {
            this.SoicalPoint.text = "+999";
        }
	}
}
