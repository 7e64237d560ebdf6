/*
 * Builds a story's chapter list as horizontal pages of up to seven tabs each. Init clears previous
 * pages, filters the chapter records to the story's missions and instantiates one page per seven
 * records. After the end of the frame, the view centres on the last page. Each page calls
 * PlayPageAnimation to move to a page by number.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Assets.Script.DataAccess;
using Assets.Script.DataAccess.DataStruct;

public class ChapterListUIController : MonoBehaviour
{
	private int storyID;
	private int chapterID;
	
	/// <summary>
	/// Tabs per page. It is a float so that the division in CreateChapterItem is not integer
	/// division.
	/// </summary>
	private float tabNumber = 7;
	
	public Transform chpaterItemRoot;
	public GameObject chapterItemObj;
	
	private List<ChapterItemUIController> itemControllerList;
	private UICenterOnChildWithSpeed centerOnObj;

	void Awake()
	{
		centerOnObj = this.chpaterItemRoot.GetComponent<UICenterOnChildWithSpeed>();
		itemControllerList = new List<ChapterItemUIController>();
	}
	
	public void Init(int storyID,int chpaterID)
	{
		this.storyID = storyID;
		this.chapterID = chpaterID;
		
		StartCoroutine(CreateChapterItemProduce());
	}
	
	public void ClearAll()
	{
		foreach(Transform child in chpaterItemRoot)
		{
			GameObject.Destroy(child.gameObject);
		}
		itemControllerList.Clear();
	}

	private IEnumerator CreateChapterItemProduce()
	{
		/* 基于 ChapterTapUI.HasInit 的删除重建机制会导致残留，先全部清除 */
		ClearAll();
		int lastPage = CreateChapterItem(LoadChapterRecords());

		yield return new WaitForEndOfFrame();
		this.PlayPageAnimation(lastPage);
	}
	
	private List<ChapterRecordData> LoadChapterRecords()
	{
		ChapterRecordDAO dao = DAOFactory.GetProxyDAO(ProxyDAOType.ChapterRecord) as ChapterRecordDAO;
		StoryOutfitMissionDAO storyDAO = DAOFactory.GetDAO(DAOType.StoryOutfitMission) as StoryOutfitMissionDAO;
		// Keeps the records whose chapter belongs to one of this story's missions. The mission
		// list is fetched once per record.
		List<ChapterRecordData> recordList = dao.GetAllChapterRecord().FindAll(e => storyDAO.FindOutfitMissionByStoryID(storyID).Exists(m => m.ChapterID == e.chapterID));
		
		return recordList;
	}
	
	private int CreateChapterItem(List<ChapterRecordData> recordList)
	{
		// For example, 15 records give 15 / 7 ≈ 2.14, rounded up to 3 pages holding records 0–6,
		// 7–13 and 14.
		int ChapterPage =Convert.ToInt16(Math.Ceiling(recordList.Count / tabNumber));
		for (int i = 0; i < ChapterPage; i ++)
		{
			GameObject chapterObj = UnityEngine.Object.Instantiate(chapterItemObj) as GameObject;
			
			ChapterItemUIController itemController = chapterObj.GetComponent<ChapterItemUIController>();
			itemController.Init(
				this.LoadChpaterRecordsByTabNumber(recordList,(int)(i * tabNumber)),
				storyID,
				i + 1,
				this.PlayPageAnimation
				);
			itemControllerList.Add(itemController);
			
			GameObjectTool.SetGameObjetTransform(chapterObj.transform,this.chpaterItemRoot);
			
			// Pages are numbered from 1 and laid out 720 units apart along x.
			chapterObj.transform.localPosition = new Vector3(i * 720,0,0);
		}

		return ChapterPage;
	}
	
	private List<ChapterRecordData> LoadChpaterRecordsByTabNumber(List<ChapterRecordData> recordList, int index)
	{
		List<ChapterRecordData> newList = new List<ChapterRecordData>();
		for (int i = index; i < index + tabNumber; i ++)
		{
			if (i >= recordList.Count)
			{
				break;
			}
			newList.Add(recordList[i]);
		}
		return newList;
	}
	
	private void PlayPageAnimation(int pageNumber)
	{
		// If no page has that number, such as a request for the page after the last, only an error
		// is logged.
		ChapterItemUIController controller = itemControllerList.Find(e=>e.PageNumber == pageNumber);
		if (controller != null)
		{
			centerOnObj.CenterOn(controller.gameObject.transform);
		}
		else
		{
			Debug.LogError("找不到該頁碼，確認是否超出範圍" + controller);
		}
	}
}
