/*
 * Handles the choice made on an outfit mission prompt. Index 0 starts the mission and hides the
 * story mission scene. Index 1 asks the server to quit the mission. Both paths end in
 * OnOutfitMissionComplete, which shows the story scene again and passes the reward score to
 * onFinish.
 */
using UnityEngine;
using System;
using Assets.Script.DataAccess;

public class OutfitMissionSelectionStrategy : ISelectionStrategy
{
	private	OutfitMission			mission;
	private	Action<int>				onFinish;
	/// <summary>
	/// Holds the StoryMissionController across the mission so its root can be reactivated later.
	/// </summary>
	private	StoryMissionController	diaryLevelController;

	public OutfitMissionSelectionStrategy(OutfitMission mission, Action<int> onFinish)
	{ this.mission = mission; this.onFinish = onFinish; }

	~OutfitMissionSelectionStrategy()
	{ mission = null; onFinish = null; }

	public	void	Select(int selectionIndex)
	{
		// A null mission and any index other than 0 or 1 do nothing.
		if (mission == null) { return; }
		switch (selectionIndex)
		{
		case	0:
			LoadOutfitMissionService	service	= new LoadOutfitMissionService(mission, OnOutfitMissionComplete);
			service.LoadTestroomAndMissionController();
			// The controller is found while it is still active. FindObjectOfType skips inactive
			// objects, so it could not be found again once its root is hidden on the next line.
			diaryLevelController	= GameObject.FindObjectOfType<StoryMissionController>();
			diaryLevelController.transform.root.gameObject.SetActive(false);
			break;

		case	1:
			RequestQuitStoryOutfitService	quitService	= new RequestQuitStoryOutfitService();
			quitService.RequestQuitStoryOutfit(mission.missionID, QuitMissionOnfinish);
			break;
		}
	}

	private	void	QuitMissionOnfinish()
	{
		// The quit path never set diaryLevelController, so it is looked up here before
		// OnOutfitMissionComplete uses it.
		diaryLevelController				= GameObject.FindObjectOfType<StoryMissionController>();
		// The quit path builds a fresh reward object instead of receiving one from the mission.
		OutfitMissionReward	reward			= new OutfitMissionReward();
		OnOutfitMissionComplete(reward);
	}

	private	void	OnOutfitMissionComplete(OutfitMissionReward reward)
	{
		diaryLevelController.transform.root.gameObject.SetActive(true);
		if (onFinish != null) { onFinish(reward.score); }
	}
	
	/// <summary>
	/// The index is not used. The colour is scoreColor0 from the first SelectionColorSetting found
	/// in the scene.
	/// </summary>
	public	Color	GetSelectionColor(int index)
	{
		SelectionColorSetting	colorSetting	= GameObject.FindObjectOfType<SelectionColorSetting>();
		return colorSetting.scoreColor0;
	}
}
