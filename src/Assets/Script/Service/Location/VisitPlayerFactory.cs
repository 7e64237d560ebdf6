/*
 * Serves as the base for building a visit page for another player. The constructor splits the
 * cloth ID string into ints and resolves the theme to a background asset bundle name.
 * InitVisitPage instantiates the VisitPage prefab, then calls the subclass controller and UI hooks
 * in that order. SetInviteButtonStatus sets the invite or gift button from the friends and player
 * data proxies.
 */
using UnityEngine;
using System.Collections.Generic;

public abstract class VisitPageServiceBase
{
	//Controller
	protected	VisitPageController		visitPageController;
	//UI part
	protected	VisitPageDisplayer		visitPageUI;
	
	//Prefab Setting Data
	private		string					PrefabName	= "VisitPage";
	protected	int						playerID;
	protected	string					background;
	/// <summary>
	/// Cloth IDs parsed from the comma-separated string given to the constructor.
	/// </summary>
	protected	List<int>				clothIDList;
	
	//Construtor
	public VisitPageServiceBase(int targetPlayerID, int themeID, string clothID)
	{
		// Parsing happens here, so a malformed cloth string fails at construction.
		playerID	= targetPlayerID;
		clothIDList	= SpiltClothData(clothID);
		background	= FindBackground(themeID);
	}
	
	~VisitPageServiceBase()
	{
		visitPageController	= null;
		visitPageUI			= null;
		clothIDList.Clear();
	}
	
	public	void	InitVisitPage()
	{
		// LoadPrefab has to run first. Both abstract hooks use visitPageController and
		// visitPageUI, which it assigns.
		LoadPrefab();
		VisitPageControllerInit();
		VisitPageUIInit();
	}
	
	public	abstract	void	VisitPageControllerInit();
	
	public	abstract	void	VisitPageUIInit();
		
	#region Spilt 'clothID' to int list and get background name
	/// <summary>
	/// For example, "12,34" becomes [12, 34]. An empty string splits to a single empty item, and
	/// Convert.ToInt32 then throws FormatException. The same happens for a trailing comma such as
	/// "12,".
	/// </summary>
	protected	List<int>	SpiltClothData(string input)
	{
		string[]		wearingCloth	= input.Split(',');
		List<int>		newlist	= new List<int>();
		for (int i = 0; i < wearingCloth.Length; i++)
		{
			newlist.Add(System.Convert.ToInt32(wearingCloth[i]));
		}
		return newlist;
	}
	
	/// <summary>
	/// Resolves the name in two steps: theme ID to the Theme's playerBGID, then that background ID
	/// to its asset bundle name.
	/// </summary>
	protected		string		FindBackground(int id)
	{
		ThemeDAO		dao				= DAOFactory.GetDAO(DAOType.Theme) as ThemeDAO;
		BackgroundDAO	bgDAO			= DAOFactory.GetDAO(DAOType.Background) as BackgroundDAO;
		Theme			data			= dao.FindTheme(id);
		string			assetBundle	= bgDAO.FindAssetBundleName(data.playerBGID);
		
		return assetBundle;
	}
	#endregion
	
	protected	void	SetInviteButtonStatus(bool invite = false)
	{
		FriendsDAO		friendsDAO	= DAOFactory.GetProxyDAO(ProxyDAOType.Friends) as FriendsDAO;
		PlayerDataDAO	player	= DAOFactory.GetProxyDAO(ProxyDAOType.PlayerData) as PlayerDataDAO;
		
		FriendsData		receiver	= friendsDAO.FindFriendData(playerID);
		// A non-friend shows the invite form of the button, enabled, with visibility set by the
		// argument.
		if (receiver == null)
		{
			visitPageUI.ChangeButton(true);	
			visitPageUI.SetInviteButtonEnable(true);
			visitPageUI.SetInviteButtonActive(invite);
		}
		else
		{
			visitPageUI.ChangeButton(false);
			
			// For a friend, the button is enabled only when SendFriendStory is below 5,
			// receiver.Gifts is false and FindGifsData returns false. Otherwise it is disabled. It
			// is always shown.
			if ((player.PlayerData.SendFriendStory < 5 && !receiver.Gifts))
			{
				if (friendsDAO.FindGifsData(receiver.friend.playerID))
				{
					visitPageUI.SetInviteButtonEnable(false);	
				}
				else
				{
					visitPageUI.SetInviteButtonEnable(true);	
				}
			}
			else
			{
				visitPageUI.SetInviteButtonEnable(false);	
			}
			
			visitPageUI.SetInviteButtonActive(true);
		}
	}
	
	protected	bool	isFriend()
	{	
		FriendsDAO		friendsDAO	= DAOFactory.GetProxyDAO(ProxyDAOType.Friends) as FriendsDAO;
		return friendsDAO.FindFriendData(playerID) != null ? true : false;
	}
	
	/// <summary>
	/// The controller and displayer are both read from the same instantiated object.
	/// </summary>
	private	void	LoadPrefab()
	{
		GameObject	visitPlayerObj	= Object.Instantiate(Resources.Load(GlobalResourcesPath.CommunityPrefab+PrefabName)) as GameObject;
		visitPageController	= visitPlayerObj.GetComponent<VisitPageController>();
		visitPageUI			= visitPlayerObj.GetComponent<VisitPageDisplayer>();
	}
}
