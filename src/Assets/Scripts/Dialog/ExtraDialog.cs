/*
 * Builds the two views of the HideChapterDialog prefab for a hidden story chapter. The unlock
 * factory fills the episode, title, hearts, hint, cost, button label, ticket points and image from
 * the chapter itself. The lock factory fills the same slots from the previous chapter, which it
 * looks up through StoryOutfitMissionDAO. Both factories assign their ExecuteStrategy to the
 * dialog's ObservEvent, so the dialog can trigger the queued strategies itself. In both, the left
 * button unlocks the CG.
 */
using UnityEngine;
/// <summary>
/// Hide chapter unlock dialog factory.
/// 隱藏劇情過關開啟CG
/// </summary>
public class HideChapterUnlockDialogFactory : AbstractDialogFactory
{
	private HideChapterDialog dialog;
	private StoryOutfitMission chapterData;
	private IReturnStrategy returnEvent;
	private string dialogName = "HideChapterDialog";
	
	public HideChapterUnlockDialogFactory(StoryOutfitMission chapter, IReturnStrategy returnEvent)
		:base()
	{
		chapterData = chapter;
		this.returnEvent = returnEvent;
	}
	
	~HideChapterUnlockDialogFactory()
	{
		dialog = null;
		chapterData = null;
	}
	
	public override void LoadPrefab ()
	{
		string path = GlobalResourcesPath.DialogPrefab + dialogName;
		GameObject tDialog = Object.Instantiate(Resources.Load(path)) as GameObject;
		dialog = tDialog.GetComponent<HideChapterDialog>();
	}
	
	public override void SetStrategy ()
	{
		AddStrategy(new SetChapterEpisode(dialog.titleEpisode, chapterData));
		AddStrategy(new SetChapterTitle(dialog.titleLabel, chapterData));
		AddStrategy(new SetHearts(dialog.loveNumber, chapterData));
		AddStrategy(new SetHideChapterHint(dialog.contentHint, chapterData));
		AddStrategy(new SetHideChapterSpend(dialog.contentSpend, chapterData));
		AddStrategy(new SetHideChapterButton(dialog.rightButtonLabel, chapterData));
		AddStrategy(new SetSoicalPoint(dialog.socialTicketNumber));
		AddStrategy(new SetSystemPoint(dialog.systemTicketRoot));
		AddStrategy(new SetHideChapterDialogImage(dialog.DialogImage, chapterData));
	}
	
	public override void RegisterEvent ()
	{
		dialog.ObservEvent = ExecuteStrategy;
		dialog.OnLeftButtonClick += LeavlUnlockEvent;
		dialog.OnRightButtonClick += ContinueUnlockEvent;
	}
	
	/// <summary>
	/// Unlocks the CG with false, records the chapter as UserRecordInfo.CurrentChapterID, and then
	/// constructs a LoadNextChapterService for the chapter. The service object is not kept, so
	/// whatever it does starts from its constructor.
	/// </summary>
	private void ContinueUnlockEvent(HideChapterDialog dialog)
	{
		UnlockCG(this.chapterData.ChapterID);//隱藏劇情開啟CG
		UserRecordInfo.CurrentChapterID = this.chapterData.ChapterID;
		new LoadNextChapterService(this.chapterData);//離開隱藏劇情進入正常劇情
	}
	
	/// <summary>
	/// With a return strategy, the CG is unlocked and the return runs, and this method leaves the
	/// dialog alone. Without a return strategy, the dialog is destroyed and no CG is unlocked.
	/// </summary>
	private void LeavlUnlockEvent(HideChapterDialog dialog)
	{
		if(returnEvent != null)
		{
			UnlockCG(this.chapterData.ChapterID);//隱藏劇情開啟CG
			returnEvent.ExcecuteReturn();
		}
		else
		{
			Object.Destroy(this.dialog.gameObject);
		}
	}
	
	private void UnlockCG(int chapterid)
	{
		IDialogEventStategy unlockHandler = new UnlockCGEvent(chapterid, false);
		unlockHandler.EventTrigger();
	}
}

/// <summary>
/// Hide chapter lock dialog factory.
/// 隱藏劇情尚未開啟的Dialog
/// </summary>
public class HideChapterLockDialogFactory : AbstractDialogFactory
{
	private HideChapterDialog Dialog;
	private StoryOutfitMission ChapterData;
	private StoryOutfitMission PrevChapterData;
	private IReturnStrategy ReturnEvent;
	private string DialogName = "HideChapterDialog";
	
	/// <summary>
	/// The previous chapter is looked up when the factory is constructed. A null return strategy is
	/// replaced by one that destroys the dialog, so HideChapterLockLeave can call ExcecuteReturn
	/// without a null check. That lambda reads the Dialog field only when it runs, which is after
	/// LoadPrefab has set it.
	/// </summary>
	public HideChapterLockDialogFactory(StoryOutfitMission chapter, IReturnStrategy returnEvent):base()
	{
		ChapterData = chapter;
		PrevChapterData = PrevChapter(chapter);
		ReturnEvent = returnEvent;
		
		//假使投入的Eevnt是空值，則新增一個Generic Event做替補，避免程式出錯
		if(returnEvent == null)
		{
			ReturnEvent = new DelegateRStrategy(() => {
				Object.Destroy(Dialog.gameObject);
			});
		}
	}
	
	~HideChapterLockDialogFactory()
	{
		Dialog = null;
		ChapterData = null;
		PrevChapterData = null;
	}
	
	public override void LoadPrefab ()
	{
		string path = GlobalResourcesPath.DialogPrefab + DialogName;
		GameObject tDialog = Object.Instantiate(Resources.Load(path)) as GameObject;
		Dialog = tDialog.GetComponent<HideChapterDialog>();
	}
	
	public override void SetStrategy ()
	{
		AddStrategy(new SetChapterEpisode(Dialog.titleEpisode, PrevChapterData));
		AddStrategy(new SetChapterTitle(Dialog.titleLabel, PrevChapterData));
		AddStrategy(new SetHideChapterHint(Dialog.contentHint, PrevChapterData));
		AddStrategy(new SetHideChapterSpend(Dialog.contentSpend, PrevChapterData));
		AddStrategy(new SetHearts(Dialog.loveNumber, PrevChapterData));
		AddStrategy(new SetHideChapterButton(Dialog.rightButtonLabel, PrevChapterData));
		AddStrategy(new SetSoicalPoint(Dialog.socialTicketNumber));
		AddStrategy(new SetSystemPoint(Dialog.systemTicketRoot));
		AddStrategy(new SetHideChapterDialogImage(Dialog.DialogImage, PrevChapterData));
	}
	
	public override void RegisterEvent ()
	{
		Dialog.ObservEvent = ExecuteStrategy;
		Dialog.OnLeftButtonClick += HideChapterLockLeave;
		Dialog.OnRightButtonClick += GotoNomalChapterDialog;
	}
	
	/// <summary>
	/// Asks the DAO for the chapter ID before this chapter's ID and returns the record for that ID.
	/// </summary>
	private StoryOutfitMission PrevChapter(StoryOutfitMission chapterdata)
	{
		StoryOutfitMissionDAO dao = DAOFactory.GetDAO(DAOType.StoryOutfitMission) as StoryOutfitMissionDAO;
		int pchapter = dao.PrevChapterID(chapterdata.ChapterID);
		StoryOutfitMission prevChapter = dao.FindOutfitMissionByChapterID(pchapter);
		return prevChapter;
	}
	
	/// <summary>
	/// Hides the chapter lock leave.
	/// 點選左按鈕會開啟CG離開，右按鈕會進入正常劇情
	/// </summary>
	/// <param name='dialog'>
	/// Dialog.
	/// </param>
	private void HideChapterLockLeave(HideChapterDialog dialog)
	{
		// The CG unlock here passes true, whereas the unlock factory passes false.
		IDialogEventStategy unlockHandler = new UnlockCGEvent(ChapterData.ChapterID, true);
		unlockHandler.EventTrigger();
		ReturnEvent.ExcecuteReturn();
	}
	
	private void GotoNomalChapterDialog(HideChapterDialog dialog)
	{
		// This dialog is destroyed before the normal chapter dialog is created. The new dialog
		// receives the chapter, LevelState.NextLevel, a return strategy that constructs
		// LeaveChapterService for the chapter, and true.
		IDialogEventStategy destoryHandler = new DestroyEvent(dialog.gameObject);
		destoryHandler.EventTrigger();
		
		NormalChapterDialogFactory Handler = new NormalChapterDialogFactory(ChapterData, LevelState.NextLevel, new DelegateRStrategy(() => {new LeaveChapterService(ChapterData);}), true);
			Handler.CreateDialog();
	}
}
