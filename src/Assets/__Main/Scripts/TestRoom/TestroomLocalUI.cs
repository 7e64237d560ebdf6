/*
 * Fitting-room buttons that forward to a TestroomLocalUIController. Save and back use the
 * caller-set SaveEvent and BackEvent when present, otherwise the controller's free-mode handlers.
 */
using System;
using UnityEngine;

/// <summary>
/// 試衣間的按鈕: 儲存、返回、喜歡、前往服飾店; 造型任務時顯示任務看板並交由任務處理儲存與返回
/// </summary>
public class TestroomLocalUI : MonoBehaviour
{
	public GameObject GotoApparel;

	public GameObject BackButton;

	public MissionDialogDisplayer MissionUI;

	public MissionDialogController MissionController;

	public ModelDressUI ModelDressUI;

	public Action<Action> SaveEvent;

	public Action BackEvent;

	private TestroomLocalUIController controller;

	void Awake()
	{
		controller = new TestroomLocalUIController(this);
	}

	public void SetOutfitMission(string missionTitle, string missionContent)
	{
		controller.SetOutfitMission(missionTitle, missionContent);
	}

	public void OnClickSave()
	{
		if (SaveEvent != null)
		{
			// SaveEvent receives the controller's DestroyTestroom as its callback, leaving it to
			// the caller to run.
			SaveEvent(controller.DestroyTestroom);
		}
		else
		{
			// Without SaveEvent, free-mode save runs with a null callback.
			controller.FreeTestroomSaveEvent(null);
		}
	}

	public void OnClickBack()
	{
		if (BackEvent != null)
		{
			BackEvent();
		}
		else
		{
			controller.FreeTestroomBackEvent();
		}
	}

	public void OnClickLoveit()
	{
		controller.OnClickLoveitEvent();
	}

	public void OnClickGotoApparel()
	{
		controller.GotoApparelEvent();
	}
}
