/*
 * Shows the player's daily constellation reading. Init fetches the server date as a short date
 * string, the player data and the constellation store. RefreshUI then looks up the player's
 * constellation and that day's detail, and pushes the sprite, color, charm and place to the
 * display. Init must run first because RefreshUI reads all three fields it sets.
 */
using UnityEngine;
using Assets.Script.DataAccess.DataStruct;

public class ConstellationUIController : MonoBehaviour
{
	public ConstellationUI constellationDisplayer;
	
	private string serverTime;
	
	private PlayerData playerData;
	
	private ConstellationDAO constellationDAO;
	
	void Start ()
	{
		Init ();
		
		RefreshUI ();
	}
	
	private void Init ()
	{
		ServerTimeDAO serverTimeDao = DAOFactory.GetProxyDAO (ProxyDAOType.ServerTime) as ServerTimeDAO;
		
		PlayerDataDAO playerDataDao = DAOFactory.GetProxyDAO (ProxyDAOType.PlayerData) as PlayerDataDAO;
		
		// The detail lookup is keyed by this date string, so the reading follows the server's day
		// rather than the device's.
		serverTime = serverTimeDao.GetTime ().ToShortDateString ();
		
		playerData = playerDataDao.PlayerData;
		
		constellationDAO = DAOFactory.GetDAO (DAOType.Constellation) as ConstellationDAO;
	}
	
	private void RefreshUI ()
	{
		// 印出這個玩家的星座運勢
		
		StaticMessagePatternDAO pattenDAO = DAOFactory.GetDAO (DAOType.MessagePattern) as StaticMessagePatternDAO;
		
		// The player's stored constellation value selects the constellation, and its
		// ConstellationID plus the date select the detail.
		Constellation con = constellationDAO.FindConstellationData (playerData.constellation);
		
		ConstellationDetail detail = constellationDAO.FinConstellationDetail (con.ConstellationID, serverTime);
		
		constellationDisplayer.SetConstellationSprite (con.spriteName);
		// Each label is a stored message pattern text followed directly by the detail value.
		constellationDisplayer.SetConstellationColor (pattenDAO.FindMessagePattern (121) + detail.color);
		constellationDisplayer.SetConstellationCharm (pattenDAO.FindMessagePattern (122) + detail.charm);
		constellationDisplayer.SetConsteallationPlace (pattenDAO.FindMessagePattern (123) + detail.place);
			
	}
}
