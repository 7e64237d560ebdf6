/*
 * Greys out the spent system-point ticket sprites under a root object, reading the player's
 * current system point count each time DispalyUI runs.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;

public class SetSystemPoint : IDialogStategy
{
	/*-----------------Set System Point----------------
	 * 向PlayerData取得當前玩家System Point,並將用掉的上灰色
	 * 
	 * ------------------------------------------------*/
	
    GameObject systemTitkcesRoot;

    public SetSystemPoint(GameObject ticketRoot)
	{
		systemTitkcesRoot=ticketRoot;
	}
	
	public void DispalyUI()
    {
        List<UISprite> goList = systemTitkcesRoot.GetComponentsInChildren<UISprite>().ToList();
        PlayerDataDAO playerdao = DAOFactory.GetProxyDAO(ProxyDAOType.PlayerData) as PlayerDataDAO;
        // Sprites are taken in GetComponentsInChildren order, and those at index SystemPoint and
        // beyond turn gray, so 3 points with 5 sprites greys indices 3 and 4.
        for (int i = playerdao.SystemPoint; i < goList.Count; i++)
            goList[i].color = Color.gray;
	}
}
