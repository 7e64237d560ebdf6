/*
 * Sets up the visit page for another player from a VisitPlayer record. The base constructor
 * receives that player's ID, current theme and comma-separated cloth IDs. The controller init
 * picks the gift or invite handler by friendship and loads the player's icon. The UI init shows
 * the model, background, name, the loveit control and the invite button state. Both click handlers
 * build a Friend record from the visited player and call RequestFriendsBehaviorService, which
 * disables the button when the request completes.
 */
using UnityEngine;

public	class	VisitPlayerFactory
	: VisitPageServiceBase
{
	private	VisitPlayer	VisitPlayerData;
	
	public	VisitPlayerFactory(VisitPlayer data)
		: base(data.VisitPlayerData.Playerid, data.VisitPlayerData.theme_now, data.VisitPlayerData.cloth_now)
	{
		this.VisitPlayerData	= data;
	}
	
	~VisitPlayerFactory()
	{
		this.VisitPlayerData	= null;
	}
	
	/// <summary>
	/// Runs after the base class has loaded the prefab, so visitPageController is already set.
	/// </summary>
	public	override	void	VisitPageControllerInit()
	{
		visitPageController.VisitData	= VisitPlayerData;
		// Friends get the gift handler and other players get the invite handler, both on the same
		// InvitEvent slot.
		if (VisitPlayerData.IsFriend)
		{
			visitPageController.InvitEvent	= GiftsClickEvent;	
		}
		else
		{
			visitPageController.InvitEvent	= InviteClickEvent;	
		}
		visitPageController.LoadImageController.LoadImage(VisitPlayerData.VisitPlayerData.IconPath, null, null);
		// Subscribed with +=, so repeated calls would add the handler more than once.
		visitPageController.LoveitEvent	+= LoveitEvent;
	}
	
	public	override	void	VisitPageUIInit()
	{
		visitPageUI.SetModel(clothIDList);
		visitPageUI.SetModelBackground(background);
		visitPageUI.SetLoveitActive(true);
		visitPageUI.SetPlayerInforActive(true);
		visitPageUI.SetDeleteActive(false);
		visitPageUI.SetPlayerName(VisitPlayerData.VisitPlayerData.PlayerName);
		// Passing false leaves the invite button hidden for non-friends. Friends always get the
		// button shown by SetInviteButtonStatus.
		SetInviteButtonStatus(false);
	}
	
	#region LoveitEvent
	private	void	LoveitEvent()
	{
		// Disabling the collider keeps the button from being pressed again. Graying the sprite
		// marks it as used.
		UISprite		sprite	= visitPageUI.Loveit.GetComponent<UISprite>();
		BoxCollider		collider	= visitPageUI.Loveit.GetComponent<BoxCollider>();
		
		collider.enabled	= false;
		sprite.color		= Color.gray;
	}
	#endregion
	#region Invite
	private	void	InviteClickEvent()
	{
		Friend					sender	= new Friend()
		{
			playerID	= VisitPlayerData.VisitPlayerData.Playerid,
			name		= VisitPlayerData.VisitPlayerData.PlayerName,
			icon		= VisitPlayerData.VisitPlayerData.IconPath
		};
		// For an invite, the disable callback goes to InviteFriend. The service constructor
		// receives null here.
		RequestFriendsBehaviorService	service	= new RequestFriendsBehaviorService(sender, null);
		service.InviteFriend(InviteDisableEvent);
	}
	#endregion
	#region GiftsdownData
	private	void	GiftsClickEvent()
	{
		Friend					sender	= new Friend()
		{
			playerID	= VisitPlayerData.VisitPlayerData.Playerid,
			name		= VisitPlayerData.VisitPlayerData.PlayerName,
			icon		= VisitPlayerData.VisitPlayerData.IconPath
		};
		// For a gift, the disable callback goes to the service constructor instead, and
		// SendGiftToFriend takes no callback.
		RequestFriendsBehaviorService	service	= new RequestFriendsBehaviorService(sender, InviteDisableEvent);
		service.SendGiftToFriend();
	}
	#endregion
	
	private	void	InviteDisableEvent()
	{
		visitPageUI.SetInviteButtonEnable(false);
	}
}
