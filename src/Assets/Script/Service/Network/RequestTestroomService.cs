/*
 * Wraps testroom server calls. One saves the player's current outfit. The other saves the player's
 * cloth data, then adds a target player's outfit to the collection and shows a dialog on success.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using PL.Network;

public class RequestTestroomService
{	
	private	int							TargetPlayer;
	
	public RequestTestroomService()
	{
	}
	
	#region Save Current Dream
	public	void	SavePlayerDress(List<int> clothID, Action onFinished)
	{
		SavePlayerDressAPI				opt			= new SavePlayerDressAPI(new SavePlayerDressAPI.Send()
		{
			player_id		= UserRecordInfo.player.Playerid,
			deviceUID		= UserRecordInfo.DeviceUID,
			cloth_array		= clothID
		});
		opt.onSuccess									= delegate(SavePlayerDressAPI.Response data){
			// Unlike the quit request, the callback also needs data.success to be true.
			if (onFinished != null && data.success)
			{
				onFinished();
			}
		};
		APINetworkService.RequestProcedual(opt, true, RetryType.Add);
	}
	#endregion
	
	#region Save Same Dream.
	public	void	LoveitRequestServer(int playerid)
	{
		// The target ID is kept in a field because SaveOutfit is called back without arguments. A
		// second call before then would replace the target.
		TargetPlayer	= playerid;
		
		CharacterClothDAO	characterClothDAO	= DAOFactory.GetProxyDAO(ProxyDAOType.CharacterCloth) as CharacterClothDAO;
		// The collection request is sent only after the cloth data save calls back SaveOutfit.
		characterClothDAO.SaveData(SaveOutfit);
	}
	
	private	void	SaveOutfit()
	{
		AddCollectionAPI		opt			= new AddCollectionAPI(new AddCollectionAPI.Send()
		{
			player_id		= UserRecordInfo.player.Playerid,
			deviceUID		= UserRecordInfo.DeviceUID,
			target_player_id= TargetPlayer
		});
		opt.onSuccess									= delegate(AddCollectionAPI.Response data) {
															CreateCollectDialog(data.success);
														};
		APINetworkService.RequestProcedual(opt, true, RetryType.Add);
	}
	
	/// <summary>
	/// The dialog text comes from message patterns 157 and 159. A failed response shows nothing.
	/// </summary>
	private	void	CreateCollectDialog(bool success)
	{
		StaticMessagePatternDAO		dao				= DAOFactory.GetDAO(DAOType.MessagePattern) as StaticMessagePatternDAO;
		string						title			= dao.FindMessagePattern(157);
		string						message			= dao.FindMessagePattern(159);
		
		if (success)
		{
			BaseDialogFactory	factory	= new BaseDialogFactory(title, message, null, null, null);
			factory.CreateDialog();
		}
	}
	#endregion
}
