/*
 * Builds the story cover carousel. On Start it initialises the story UI with the saved current
 * story. A coroutine then instantiates one cover per story from the story DAO and wires each
 * cover's callbacks to the story page controller. Over the next two frames it repositions the
 * covers and then enables wrap content.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Assets.Script.DataAccess;
using Assets.Script.DataAccess.DataStruct;

public class CoverStroyUIController : MonoBehaviour
{
	private int currentStoryID;
	private StoryDAO storyDAO;
	
	public CoverStroyUI coverStroyUI;
	public StoryPageUIController storyPageUIController;
	public Transform storyCoverRoot;
	public GameObject storyCoverObj;

	void Awake()
	{
		storyDAO = DAOFactory.GetDAO(DAOType.Story) as StoryDAO;
	}
	
	void Start()
	{
		this.Init();
	}

	public void Init()
	{
		this.SetCurrentStoryID();
		StartCoroutine(this.CreateStoryCoverProduce());

	}

	public void RefreshStoryLove(int storyID)
	{
		// Re-initialises the story UI for the given story, as SetCurrentStoryID does at startup.
		storyPageUIController.storyUIController.Init(storyID);
	}
	
	private void SetCurrentStoryID()
	{
		int id = UserRecordInfo.CurrentStoryID;
		currentStoryID = id;
		storyPageUIController.storyUIController.Init(id);
	}
	
	private void CreateStoryCoverObj()
	{		
		StoryDataList dataList = storyDAO.AllData;
		foreach(StoryData story in dataList.alldata)
		{
			GameObject obj = UnityEngine.Object.Instantiate(storyCoverObj) as GameObject;
			CoverUIController controller = obj.GetComponentInChildren<CoverUI>().CoverUIController;
			controller.CoverStoryID = story.StoryID;
			// Every cover shares the page controller's handlers, so any cover can switch the UI
			// and open the chapter list.
			controller.pressEvent = storyPageUIController.clickHintDestroy;
			controller.switchUIEvent = storyPageUIController.switchStoryUI;
			controller.intoChpaterList = storyPageUIController.chapterListUIController.Init;
			GameObjectTool.SetGameObjetTransform(obj.transform,storyCoverRoot);
		}
	}

	private IEnumerator CreateStoryCoverProduce()
	{
		this.CreateStoryCoverObj();
		
		yield return new WaitForEndOfFrame();
		this.coverStroyUI.RepositionObj();	

		yield return new WaitForEndOfFrame();
		this.coverStroyUI.SetWrapContent(true);
		
	}
}
