/*
 * Two visit-page services show an outfit box's clothes on a visit page: the first for the local
 * player's own box, the second for another player's box. Each constructor passes the target
 * player's id, the theme and the cloth data to VisitPageServiceBase, then caches the Camera and
 * UICamera on the scene OutfitBoxManager's view camera. VisitPageUIInit switches that camera off
 * while the page is open, and the controller's BackEvent switches it back on. The social variant
 * also shows the owner's name and icon, and wires its action button to either a gift or a friend
 * invite depending on isFriend().
 */
using UnityEngine;

public class MyOutfitBoxFactory
	: VisitPageServiceBase
{
	private	OutfitBox			OutfitBoxData;
	private	OutfitBoxManager	OutfitBoxManager;
	private	Camera				viewCamera;
	private	UICamera			uiCamera;
	
	public MyOutfitBoxFactory(OutfitBox data)
		: base(data.TargetPlayerData.Playerid, data.ThemeID, data.ClothData)
	{
		this.OutfitBoxData	= data;
		// If no OutfitBoxManager is in the scene, the camera fields stay null and
		// SetViewCameraActive does nothing.
		this.OutfitBoxManager	= GameObject.FindObjectOfType<OutfitBoxManager>	();
		if (this.OutfitBoxManager != null)
		{
			viewCamera		= this.OutfitBoxManager.ViewCamera.gameObject.GetComponent<Camera>	();
			uiCamera		= this.OutfitBoxManager.ViewCamera.gameObject.GetComponent<UICamera>();
		}
	}
	
	~MyOutfitBoxFactory()
	{
		this.OutfitBoxData		= null;
		this.OutfitBoxManager	= null;
		this.viewCamera			= null;
		this.uiCamera			= null;
	}
	
	public override void VisitPageControllerInit()
	{
		visitPageController.OutfitBox	= OutfitBoxData;
		visitPageController.BackEvent	+= delegate
		{
			SetViewCameraActive(true);	
		};
	}
	
	public override void VisitPageUIInit()
	{
		visitPageUI.SetModel(clothIDList);
		visitPageUI.SetModelBackground(background);
		// On the player's own box, the love-it, player info and invite controls are hidden and
		// only delete is shown.
		visitPageUI.SetLoveitActive(false);
		visitPageUI.SetPlayerInforActive(false);
		visitPageUI.SetInviteButtonActive(false);
		visitPageUI.SetDeleteActive(true);
		SetViewCameraActive(false);
	}
	
	private	void	SetViewCameraActive(bool enable)
	{
		// Checks only the manager, because both camera fields are set in the constructor only when
		// the manager was found.
		if (this.OutfitBoxManager != null)
		{
			viewCamera.enabled	= enable;
			uiCamera.enabled	= enable;
		}
	}
}

public	class	SocialOutfitBoxFactory
	: VisitPageServiceBase
{
	private	OutfitBox			OutfitBoxData;
	private	OutfitBoxManager	OutfitBoxManager;
	private	Camera				viewCamera;
	private	UICamera			uiCamera;
	
	public SocialOutfitBoxFactory(OutfitBox data)
		: base(data.TargetPlayerData.Playerid, data.ThemeID, data.ClothData)
	{
		this.OutfitBoxData	= data;
		this.OutfitBoxManager	= GameObject.FindObjectOfType<OutfitBoxManager>	();
		if (this.OutfitBoxManager != null)
		{
			viewCamera		= this.OutfitBoxManager.ViewCamera.gameObject.GetComponent<Camera>	();
			uiCamera		= this.OutfitBoxManager.ViewCamera.gameObject.GetComponent<UICamera>();
		}
	}
	
	~SocialOutfitBoxFactory()
	{
		this.OutfitBoxData		= null;
		this.OutfitBoxManager	= null;
		this.viewCamera			= null;
		this.uiCamera			= null;
	}
	
	public override void VisitPageControllerInit()
	{
		visitPageController.OutfitBox	= OutfitBoxData;
		// The one InvitEvent slot serves two actions: friends are sent a gift, and other players
		// get a friend request. It is assigned with =, so it replaces any earlier handler, whereas
		// BackEvent is added with +=.
		if (isFriend())
		{
			visitPageController.InvitEvent	= GiftsClickEvent;	
		}
		else
		{
			visitPageController.InvitEvent	= InviteClickEvent;	
		}
		visitPageController.BackEvent	+= delegate
		{
			SetViewCameraActive(true);	
		};
		PlayerData	playerData	= OutfitBoxData.TargetPlayerData;
		visitPageController.LoadImageController.LoadImage(playerData.IconPath, null, null);
	}
	
	public override void VisitPageUIInit()
	{
		visitPageUI.SetModel(clothIDList);
		visitPageUI.SetModelBackground(background);
		visitPageUI.SetLoveitActive(false);
		visitPageUI.SetPlayerInforActive(true);
		visitPageUI.SetDeleteActive(true);
		visitPageUI.SetPlayerName(OutfitBoxData.TargetPlayerData.PlayerName);
		SetInviteButtonStatus(true);
		SetViewCameraActive(false);
	}
	
	private	void	SetViewCameraActive(bool enable)
	{
		if (this.OutfitBoxManager != null)
		{
			viewCamera.enabled	= enable;
			uiCamera.enabled	= enable;
		}
	}
	
	#region Invite
	private	void	InviteClickEvent()
	{
		// The Friend describes the box's target player, using that player's name and icon path.
		Friend					sender	= new Friend()
		{
			playerID	= playerID,
			name		= OutfitBoxData.TargetPlayerData.PlayerName,
			icon		= OutfitBoxData.TargetPlayerData.IconPath
		};
		RequestFriendsBehaviorService	service	= new RequestFriendsBehaviorService(sender, null);
		// The invite path passes its completion callback to InviteFriend, while the gift path
		// passes it to the service constructor.
		service.InviteFriend(InviteDone);
	}
	
	private	void	InviteDone()
	{	
		// Both completion handlers disable the button; ChangeButton gets true after an invite and
		// false after a gift.
		visitPageUI.ChangeButton(true);
		visitPageUI.SetInviteButtonEnable(false);

	}
	#endregion

	
	#region GiftsdownData
	private	void	GiftsClickEvent()
	{
		Friend					sender	= new Friend()
		{
			playerID	= playerID,
			name		= OutfitBoxData.TargetPlayerData.PlayerName,
			icon		= OutfitBoxData.TargetPlayerData.IconPath
		};
		RequestFriendsBehaviorService	service	= new RequestFriendsBehaviorService(sender, GiftsDone);
		service.SendGiftToFriend();
	}
	
	private	void	GiftsDone()
	{	
		visitPageUI.ChangeButton(false);
		visitPageUI.SetInviteButtonEnable(false);
	}
	#endregion
}
