/*
 * Sends the quit-outfit-mission request for the current player and device, and calls the given
 * action when the API reports success.
 */
using UnityEngine;
using PL.Network;
using System;

public class RequestQuitStoryOutfitService
{
	public RequestQuitStoryOutfitService()
	{
	}
	
	public	void	RequestQuitStoryOutfit(int missionID, Action onFinished)
	{
		QuitOutfitMissionAPI		opt	= new QuitOutfitMissionAPI(new QuitOutfitMissionAPI.Send()
		{
			player_id		= UserRecordInfo.player.Playerid,
			deviceUID		= UserRecordInfo.DeviceUID,
			mission_id		= missionID
		});
		// onFinished runs on any onSuccess response, without checking a success flag in the data.
		opt.onSuccess							= delegate(QuitOutfitMissionAPI.Response data){
			if (onFinished != null)
			{
				onFinished();
			}
		};
		APINetworkService.RequestProcedual(opt, true, RetryType.Add);
	}
}
