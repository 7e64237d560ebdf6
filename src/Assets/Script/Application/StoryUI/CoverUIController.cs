/*
 * Plain controller behind a story cover. RefreshUI loads the story's title and background images.
 * For a story with missions, ClickEvnet records it as the current story, hides the cover UI,
 * registers a return step that shows it again, and opens the chapter list at a chosen chapter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Assets.Script.DataAccess;
using Assets.Script.DataAccess.DataStruct;

public class CoverUIController
{
	private CoverUI CoverUI;
	public CoverUIController(CoverUI displayer)
	{
		CoverUI = displayer;
	}

	public int CoverStoryID{get;set;}
	public Action<bool> switchUIEvent{get;set;}
	public Action pressEvent{get;set;}
	/// <summary>
	/// Set by the cover carousel; it receives the story ID and the chapter to open.
	/// </summary>
	public Action<int, int> intoChpaterList {get;set;}

	~CoverUIController()
	{
		CoverUI = null;
	}
	
	public void RefreshUI()
	{
		this.ShowDispalyer();
	}
	
	private void ShowDispalyer()
	{
		StoryDAO dao = DAOFactory.GetDAO(DAOType.Story) as StoryDAO;
		StoryData data = dao.FindStory (CoverStoryID);

		this.CoverUI.SetTitle(GlobalResourcesPath.Story + data.TitleTexture);
		this.CoverUI.SetBackground(GlobalResourcesPath.Story + data.FrontPage);
	}
	
	public void ClickEvnet()
	{
		StoryOutfitMissionDAO missionDAO = DAOFactory.GetDAO(DAOType.StoryOutfitMission) as StoryOutfitMissionDAO;
		List<StoryOutfitMission> missionList = missionDAO.FindOutfitMissionByStoryID(CoverStoryID);

		//以防万一引擎还是把未初始化的类解析出来，还会给个0 的ID，那么就做一个判断，没有查到Mission的情况下是无法点击的。
		if (CoverStoryID >= 0 && missionList.Count > 0)
		{
			UserRecordInfo.CurrentStoryID = CoverStoryID;
			switchUIEvent.Invoke(false);
			ReturnStacker.AddReturnStrategy(new DelegateRStrategy(this.OnReturn));

			StoryOutfitMissionDAO dao = DAOFactory.GetDAO(DAOType.StoryOutfitMission) as StoryOutfitMissionDAO;
			int ChapterID = dao.First().ChapterID;
			// The saved current chapter replaces the DAO's first chapter only when it is non-zero
			// and has a mission. Otherwise the first chapter is used.
			if (UserRecordInfo.CurrentChapterID != 0)
			{
				ChapterID = UserRecordInfo.CurrentChapterID;
				
				if (dao.FindOutfitMissionByChapterID(ChapterID) == null)
				{
					ChapterID = dao.First().ChapterID;
				}
			}

			if (intoChpaterList != null)
				intoChpaterList(CoverStoryID, ChapterID);
		}
	}
	
	private void OnReturn()
	{
		switchUIEvent.Invoke(true);
	}
}
