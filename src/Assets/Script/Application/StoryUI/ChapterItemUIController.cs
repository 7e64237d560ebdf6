/*
 * Fills one page of chapter tabs for a story. Init stores the page number and the page-change
 * callback, fills the prefab's tabs in order from the given records, destroys unused tabs and sets
 * the story title. Each tab shows the normal chapter view. A hidden chapter instead shows a locked
 * view until the story's love count reaches that chapter's heart condition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Assets.Script.DataAccess;
using Assets.Script.DataAccess.DataStruct;

public class ChapterItemUIController : MonoBehaviour
{
	private int pageNumber;
	
	private int storyID;
	private StoryOutfitMissionDAO storyDAO;
	private HideChapterDAO hideChapterDAO;
	private TalkStageDAO talkDAO;
	
	private Action<int> pageAnimation;
	public ChapterItemUI chapterItemUI;
	/// <summary>
	/// These tabs come from the prefab, and the i-th tab shows the i-th record.
	/// </summary>
	public List<ChapterTabUI> chapterItemUIList;

	void Awake()
	{
		storyDAO  = DAOFactory.GetDAO(DAOType.StoryOutfitMission) as StoryOutfitMissionDAO;
		hideChapterDAO = DAOFactory.GetDAO(DAOType.HideChapter) as HideChapterDAO;
		talkDAO   = DAOFactory.GetDAO(DAOType.TalkStage) as TalkStageDAO;
	}
	
	public int PageNumber
	{
		get
		{
			return pageNumber;
		}
	}
	
	public void Init(List<ChapterRecordData> recordList,int storyID, int pageNumber, Action<int> pageEvent)
	{
		this.pageNumber = pageNumber;
		this.pageAnimation = pageEvent;
		
		this.storyID = storyID;
		
		this.RefreshChapterItemUI(recordList);
		this.DestroySurplusUI();
		this.RefreshUI();
	}
	
	public void OnClickPage()
	{
		// Asks the owning list to centre on the following page; for example, page 2 asks for page
		// 3.
		pageAnimation.Invoke(pageNumber + 1);
	}

	private void RefreshChapterItemUI(List<ChapterRecordData> recordList)
	{
		for(int i = 0; i < chapterItemUIList.Count;i ++)
		{
			ChapterTabUI itemUI = chapterItemUIList[i];
			// When there are more tabs than records, the remaining tabs keep HasInit false.
			if(i >= recordList.Count) 
			{
				break;
			}
			ChapterRecordData record = recordList[i];
			
			bool isHide = hideChapterDAO.IsHideChapter(recordList[i].chapterID);
			
			if (isHide == true)
			{
				this.HideChapter(itemUI,record);
			}
			else
			{
				NormalChapter(itemUI,record);
			}
			itemUI.HasInit = true;
			itemUI.ChapterID = record.chapterID;
		}
	}
	
	private void NormalChapter(ChapterTabUI itemUI,ChapterRecordData record)
	{
		StoryOutfitMission storyOutfit = storyDAO.FindOutfitMissionByChapterID(record.chapterID);
		Assets.Script.DataAccess.DataStruct.TalkStage talk = talkDAO.FindTalkStage(storyOutfit.TalkID);
		
		itemUI.SetTitleLabel(talk.Title);
		itemUI.SetContentLabel(talk.Content);
		// The icon sprite name is set only once the chapter has been played at least once. Loves
		// are shown only for non-talk chapters, and the reading marker only for the saved current
		// chapter.
		itemUI.SetIconSprite(record.playNumber > 0 ? "story_013b" : string.Empty);
		itemUI.SetLovesRootActive(storyOutfit.Type != ChapterType.Talk);
		itemUI.SetLovesSprite(record.score);
		itemUI.SetReadingObjActive(UserRecordInfo.CurrentChapterID == record.chapterID);
	}
	
	private void HideChapter(ChapterTabUI itemUI,ChapterRecordData record)
	{
		StoryOutfitMission storyOutfit = storyDAO.FindOutfitMissionByChapterID(record.chapterID);
		Assets.Script.DataAccess.DataStruct.TalkStage talk = talkDAO.FindTalkStage(storyOutfit.TalkID);
		HideChapter hideChapter = hideChapterDAO.FindHideChpater(record.chapterID);
		StoryPageUIController pageController = UnityEngine.Object.FindObjectOfType<StoryPageUIController>();

		//检查有没有解锁隐藏章节
		if (pageController.storyUIController.Loves < hideChapter.HeartCondtition)
		{
			// For example, 10 loves against a condition of 15 shows the lock and unlock label and
			// disables the collider, so the tab cannot be clicked. At 15 or more, the normal view
			// is shown.
			itemUI.SetIconSprite(record.playNumber > 0 ? "story_013b" : string.Empty);
			itemUI.SetLockSprite(true);
			itemUI.SetLovesRootActive(false);
			itemUI.SetUnlockLabel("解鎖條件: " + hideChapter.HeartCondtition + " 顆愛心");
			itemUI.SetBoxColliderActive(false);
		}
		else
		{
			this.NormalChapter(itemUI, record);
			itemUI.SetBoxColliderActive(true);
		}
	}
	
	private void DestroySurplusUI()
	{
		//删除多余的对象
		for(int i = chapterItemUIList.Count - 1; i > 0; i --)
		{
			// Walks from the last tab down to index 1, destroying tabs that received no record.
			if(!chapterItemUIList[i].HasInit)
			{
				GameObject.Destroy(chapterItemUIList[i].gameObject);
			}
		}

	}
	
	private void RefreshUI()
	{
		StoryDAO storyDAO = DAOFactory.GetDAO(DAOType.Story) as StoryDAO;
		string title = storyDAO.FindStory(this.storyID).Title;
		chapterItemUI.SetTitleLabel(title);
	}
}
