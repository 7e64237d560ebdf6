/*
 * Builds the grid of other players' outfit boxes for one mission, then sorts and filters it.
 * SetRecordList must run before ShowUp, because ShowUp reads the copied records. ShowUp creates
 * one box per record under the UI's spawn anchor and hands each box its record. It then sorts the
 * boxes by time and aligns them into a grid. Filter always starts again from the full box list. It
 * then sorts the result with the last chosen sort type, so the shown order survives a filter
 * change.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Assets.Script.DataAccess;
using System.Linq;

public class OutfitMissionOthersController
{
	public OutfitMissionOthersUI othersUI;
	private OutfitMissionRecordList outfitRecord;
	private int missionID;
	private Action onReturn;

	public OutfitMissionOthersController(OutfitMissionOthersUI othersUI)
	{
		this.othersUI = othersUI;

		allOutfitBoxList = new List<CommunityOutfitBoxUI>();
		
		currentOutfitBoxList = new List<CommunityOutfitBoxUI>();
	}

	/// <summary>
	/// Copies the given mission records.
	/// </summary>
	/// <param name="missionID">Mission ID.</param>
	/// <param name="recordList">Record list.</param>
	public void SetRecordList(int missionID, OutfitMissionRecordList recordList)
	{
		// The caller's entries are copied into a new list, so later changes to the caller's list
		// do not change which boxes ShowUp builds.
		this.outfitRecord = new OutfitMissionRecordList();
		this.outfitRecord.allData.AddRange(recordList.allData);
	}

	public void ShowUp(Action onReturn)
	{
		this.onReturn = onReturn;
		// Counts the boxes as they are created. An even index passes true and an odd index passes
		// false, so the first, third and fifth boxes (indices 0, 2 and 4) get true.
		int missionpage = 0;

		UnityEngine.Object communityOutfitBox = Resources.Load(GlobalResourcesPath.OutfitBoxPrefab + "CommunityOutfitBox");

		// If the prefab cannot be loaded, this returns before the old boxes are cleared, and
		// nothing new is shown.
		if (communityOutfitBox == null)
		{
			return;
		}

		allOutfitBoxList.Clear();
		
		foreach (var item in outfitRecord.allData)
		{
			GameObject instance = GameObject.Instantiate(communityOutfitBox) as GameObject;
			
			// The box is parented to the anchor and its local position and scale are reset, so
			// every box starts at the anchor origin. The alignment step places the boxes
			// afterwards.
			instance.transform.parent = othersUI.SpawnAnchor;
			
			instance.transform.localPosition = Vector3.zero;
			
			instance.transform.localScale = Vector3.one;
			
			CommunityOutfitBoxUI BoxScript = instance.GetComponent<CommunityOutfitBoxUI>();
			
			CommunityOutfitBoxController controller = BoxScript.controller;

			controller.SetOutfitMissionRecord(item);
			
			controller.Show();
			
			if (missionpage %2 == 0) 
			{
				controller.SetPlayerInfoDirection(true);
			} 
			else 
			{
				controller.SetPlayerInfoDirection(false);
			}
			
			//加入到allOutfitList， 就是現有所有元件
			allOutfitBoxList.Add(BoxScript);

			missionpage++;
		}
		
		// This assigns the same list instance, not a copy, so sorting the current list also
		// reorders the full list until Filter replaces the current list.
		currentOutfitBoxList = allOutfitBoxList;

		SortOutfitBox(OutfitBoxSortType.Time);

        othersUI.EnablePlayerIconLoading();
	}

	/// <summary>
	/// Sorts the outfit box. Called by button.
	/// </summary>
	/// <param name="type">Type.</param>
	public void SortOutfitBox(OutfitBoxSortType type)
	{
		currentSortType = type;

		// The list is sorted in place, and the aligner below receives the transforms in this
		// order, so the sort order becomes the on-screen order.
		SortOutfitBoxList(ref currentOutfitBoxList, type);

		// An empty list returns here, before the size of element 0 is read.
		if (currentOutfitBoxList.Count < 1)
		{
			return;
		}

		for (int i = 0; i < currentOutfitBoxList.Count; i ++)
		{
			CommunityOutfitBoxController controller = currentOutfitBoxList[i].controller;
		}

		// The first box's size is used as the cell size for every box.
		int width_temp = currentOutfitBoxList[0].width;

		int height_temp = currentOutfitBoxList[0].height;

		List<Transform> childs = new List<Transform>();

		foreach (var item in currentOutfitBoxList)
		{
			childs.Add(item.transform);
		}

		SquarAlignService alignService = new SquarAlignService();

		alignService.SetData(childs,width_temp,height_temp);
		
		alignService.Align(0);
	}

	/// <summary>
	/// Sorts the outfit box list inside.
	/// </summary>
	/// <param name="recordList">record list</param>
	/// <param name="type">Type.</param>
	private void SortOutfitBoxList(ref List<CommunityOutfitBoxUI> recordList, OutfitBoxSortType type)
	{
		switch (type)
		{
			case OutfitBoxSortType.Time:
				recordList.Sort((x, y) =>
				                {
					var record1 = x.controller.missionRecord;
					var record2 = y.controller.missionRecord;

					// Comparing record2 with record1 gives a descending order: a record with time
					// 5 is placed before one with time 3.
					return record2.time.CompareTo(record1.time);
				});
				break;

			case OutfitBoxSortType.Like:
				recordList.Sort((x, y) =>
				                {
					var record1 = x.controller.missionRecord;
					var record2 = y.controller.missionRecord;
					
					// Likes are also sorted descending, so a box with 10 likes comes before a box
					// with 2.
					return record2.like.CompareTo(record1.like);
				});
				break;

			
			// Any other sort type leaves the order unchanged.
			default:
				break;
		}
	}

	public void Return()
	{
		// The return callback runs before the UI is torn down.
		if (onReturn != null)
        {
			onReturn();
        }

		othersUI.GoAwayAndDie();
	}

	#region Filter
	/// <summary>
	/// 選擇是不是已Clear
	/// </summary>
	/// <param name="type"></param>
	public void Filter(OutfitBoxFilterType type)
	{
		// The filter works on the full list rather than the current one, so filters replace each
		// other instead of stacking.
		var filterService = new OutfitBoxFilterService(allOutfitBoxList,type);
		
		currentOutfitBoxList = filterService.GetFilteredResult();
		
		SortOutfitBox(currentSortType);
	}
	
	#endregion

	/// <summary>
	/// Defaults to Time, the first enum member, so a Filter call made before any sort still sorts
	/// by time.
	/// </summary>
	private OutfitBoxSortType currentSortType;

	/// <summary>
	/// Every box created by the last ShowUp.
	/// </summary>
	private List<CommunityOutfitBoxUI> allOutfitBoxList;

	/// <summary>
	/// The boxes currently shown and aligned, after filtering.
	/// </summary>
	private List<CommunityOutfitBoxUI> currentOutfitBoxList;

	public enum OutfitBoxSortType
	{
		Time,
		Like
	}
}
