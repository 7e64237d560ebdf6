/*
 * Page behaviour for visiting an outfit box; its owner sets the data properties and callbacks.
 * Back runs the optional back callback, then destroys the page. Love sends one of two collect
 * requests, chosen by Status. Delete opens a confirm dialog, and its completion removes the box
 * from the OutfitBoxManager's DAO lists, then closes the page in the same way as back. OnDestroy
 * drops the references and asks Unity to unload unused assets.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using Assets.Script.DataAccess;

public class VisitPageController : MonoBehaviour {
	
	private VisitType type;
	
	public int Status;
	public LoadWWWTexture LoadImageController;
	public Action BackEvent;
	public Action InvitEvent;
	public Action LoveitEvent;
	public OutfitBox OutfitBox {get;set;}
	public VisitPlayer VisitData{get;set;}
	public List<int> ClotheData{get;set;}
	
	void OnDestroy(){
		LoadImageController = null;
		BackEvent = null;
		InvitEvent = null;
		LoveitEvent = null;
		OutfitBox = null;
		VisitData = null;
		
		Resources.UnloadUnusedAssets();
	}
	
	public void ClickBack(){
		if(BackEvent != null){
			BackEvent.Invoke();
		}
		Destroy(gameObject);
	}
	
	public void ClickDelete(){
		DeleteOutfitBoxRequestDialogFactory factory = new DeleteOutfitBoxRequestDialogFactory(OutfitBox, OnDeleteRequestFinished);
		factory.CreateDialog();
	}
	
	public void ClickLoveit(){
		RequestVisitService service = new RequestVisitService();
		// Status 0 collects by player ID alone, Status 1 also sends ClotheData, and any other
		// value sends nothing.
		if(Status == 0){
			service.RequestCollectOutfitBox(VisitData.VisitPlayerData.Playerid, LoveitEvent);
		}else if(Status == 1){
			service.RequestCollectOutfitBoxByClotheData(VisitData.VisitPlayerData.Playerid, ClotheData, LoveitEvent);
		}
	}
	
	public void ClickInvite(){
		if(InvitEvent != null){
			InvitEvent.Invoke();	
		}
	}
	
	public void OnDeleteRequestFinished(){
		OutfitBoxManager manager = UnityEngine.Object.FindObjectOfType<OutfitBoxManager>();
		OutfitBoxDAO outfitboxdao = manager.OutfitBoxDAO;
		outfitboxdao.RemoveMyOutfitBox(OutfitBox.OutfitBoxID);
		outfitboxdao.RemoveSocialOutfit(OutfitBox.OutfitBoxID);
		if(BackEvent != null){
			BackEvent.Invoke();
		}
		Destroy(gameObject);
	}
}
