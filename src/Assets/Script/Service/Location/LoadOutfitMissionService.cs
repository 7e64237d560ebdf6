/*
 * Starts an outfit mission. It instantiates the TestroomRoot prefab and the
 * OutfitMissionController prefab as its child. It hands the mission and reward callback to the
 * controller, then runs the controller's SetupTestroomUI coroutine on the root.
 */
using UnityEngine;
using Assets.Script.DataAccess;
using System;

public class LoadOutfitMissionService
{
	private	Action<OutfitMissionReward>		onFinish;
	private	OutfitMission					mission;

	
	public LoadOutfitMissionService(OutfitMission mission, Action<OutfitMissionReward> onFinish)
	{
		this.mission	= mission;
		this.onFinish	= onFinish;
	}
	
	public void LoadTestroomAndMissionController()
	{
		GameObject				root	= UnityEngine.Object.Instantiate(Resources.Load(GlobalResourcesPath.TestRoomPrefab + "TestroomRoot")) as GameObject;
		GameObject				missionObj	= UnityEngine.Object.Instantiate(Resources.Load(GlobalResourcesPath.OutfitMissionPrefab + "OutfitMissionController")) as GameObject;
		missionObj.transform.parent		= root.transform;
		
		OutfitMissionController	missionController	= missionObj.GetComponent<OutfitMissionController>();
		missionController.SetMission(mission, onFinish);
		
		// The coroutine is started on the mission controller itself, so it runs only while that
		// object stays active.
		missionController.StartCoroutine(missionController.SetupTestroomUI(root));
	}
}
