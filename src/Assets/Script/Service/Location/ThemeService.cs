/*
 * Reads theme data for the current player. FindCurrentThemeID returns the theme the player has set
 * now. FindHavingThemeData turns the player's owned theme items into Theme records looked up by
 * item ID.
 */
using UnityEngine;
using System.Collections.Generic;

public class ThemeService
{
	private	PlayerDataDAO	PalyerDAO;
	private	HavingThemeDAO	HavingThemeDAO;
	private	ThemeDAO		ThemeDAO;
	
	public ThemeService()
	{
		PalyerDAO			= DAOFactory.GetProxyDAO(ProxyDAOType.PlayerData) as PlayerDataDAO;
		this.HavingThemeDAO = DAOFactory.GetProxyDAO(ProxyDAOType.HavingTheme) as HavingThemeDAO;
		this.ThemeDAO		= DAOFactory.GetDAO(DAOType.Theme) as ThemeDAO;
	}
	
	~ThemeService()
	{
		PalyerDAO			= null;
		this.HavingThemeDAO = null;
		this.ThemeDAO		= null;
	}
	
	/// <summary>
	/// Read on each access from the player data proxy, so it reflects the current value rather than
	/// a copy.
	/// </summary>
	public	int		FindCurrentThemeID 
	{
		get	{ return	PalyerDAO.PlayerData.theme_now; }
	}
		
	/// <summary>
	/// The returned list keeps the order of the owned items. Items with no matching Theme are
	/// skipped. When FindAllHavingThemes returns null, the result is an empty list.
	/// </summary>
	public	List<Theme>		FindHavingThemeData()
	{
		List<Theme>		themeList	= new List<Theme>();
		HavingThemes	havingDatas	= HavingThemeDAO.FindAllHavingThemes();
		
		if (havingDatas != null)
		{
			foreach(HavingItemData each in havingDatas.themes)
			{
				Theme theme = ThemeDAO.FindThemeByItemid(each.itemID);
		        if (theme != null)
				{
					themeList.Add(theme);
				}
		    }
		}
		return themeList;
	}
}
