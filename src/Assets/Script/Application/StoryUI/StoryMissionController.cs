/*
 * Runs one story chapter as a talk scene on top of TalkController. Awake loads the chapter data,
 * its talk content and dialog, and hides the skip button based on the play count. Start calls
 * StartPlayingChapter and begins playback. On finishing, ExitLevelProcedural calls UnlockCG and
 * shows an ending image, whose callback Exit either opens a dialog for the next chapter or returns
 * to the story screen. Selection and test-room commands set a flag that decides which message the
 * leave dialog shows.
 */
using System;
using UnityEngine;
using Assets.Script.DataAccess;
using Assets.Script.DataAccess.DataStruct;
using Assets.Script.Application.ChapterContentCommand;
using Assets.Script.Application.StoryContentCommand;

public class StoryMissionController : TalkController
{
	private bool isSelect;
	private StoryOutfitMission CurrentChapterData;
	/// <summary>
	/// Set by CreateDialog so that ReturnDialog can leave toward the next chapter.
	/// </summary>
	private StoryOutfitMission NextChapterData;
	public GameObject SkipBtn;

	public int ChapterID
	{
		get
		{
			return CurrentChapterData.ChapterID;
		}
		private set
		{
			
		}
	}

	protected override void Awake()
	{
		base.Awake();
		SearchLoadChapterEntityService loadEntityModel = new SearchLoadChapterEntityService();
		CurrentChapterData = loadEntityModel.ChapterData;
		
		TalkStageDAO talkDAO = DAOFactory.GetDAO(DAOType.TalkStage) as TalkStageDAO;
		Assets.Script.DataAccess.DataStruct.TalkStage talk = talkDAO.FindTalkStage(CurrentChapterData.TalkID);
		this.TalkContentDAO = new TalkContentDAO();
		this.TalkContentDAO.LoadData(talk.ContentPath);
		// Talk content commands run through ExcecuteCommand. The dialog controller is attached
		// only after TextDialog has been initialised with the content controller.
		this.TalkContentController = new TalkContentController(this.TalkContentDAO, this.ExcecuteCommand);
		TextDialog.InitComponent(this.TalkContentController);
		this.TalkContentController.TextDialogController = TextDialog.DialogController;


		ChapterRecordDAO chapterDAO = DAOFactory.GetProxyDAO(ProxyDAOType.ChapterRecord) as ChapterRecordDAO;
		ChapterRecordData chapter = chapterDAO.FindChapterRecord(CurrentChapterData.ChapterID);

		if(chapter != null)
		{
			StoryOutfitMissionDAO storyDAO = DAOFactory.GetDAO(DAOType.StoryOutfitMission) as StoryOutfitMissionDAO;
			StoryOutfitMission story = storyDAO.FindOutfitMissionByChapterID(chapter.chapterID);
			// This runs in Awake, before Start calls StartPlayingChapter. Talk chapters hide skip
			// at a play count of 0 or 1, other chapters only at 0. For example, a count of 1 hides
			// it for a talk chapter but not for others. With no record, the button is left as it
			// is.
			if (story.Type == ChapterType.Talk)
			{
				if (chapter.playNumber <= 1)
				{
					SkipBtn.SetActive(false);
				}
			}
			else
			{
				if (chapter.playNumber < 1)
				{
					SkipBtn.SetActive(false);
				}
			}
		}

	}

	protected override void Start()
	{
		base.Start();
		
		ChapterRecordDAO chapterDAO = DAOFactory.GetProxyDAO(ProxyDAOType.ChapterRecord) as ChapterRecordDAO;
		ChapterRecordService chapterService = new ChapterRecordService(chapterDAO);
		chapterService.StartPlayingChapter(CurrentChapterData);
		
		this.TalkContentController.StartPlay();
	}

	protected override void ExitLevelProcedural()
	{
		UIRoot uiRoot = NGUITools.FindInParents<UIRoot>(gameObject);

		CGPhotoService cgService = new CGPhotoService();
		cgService.UnlockCG(ChapterID);
		// Exit is passed as the callback for the ending image service.
		LoadEndingImageService loadService = new LoadEndingImageService(uiRoot.gameObject.transform,CurrentChapterData,this.Exit);
		loadService.LoadPrefabProduce();
	}
	
	protected override void Exit()
	{	
		StoryOutfitMissionDAO storyDAO = DAOFactory.GetDAO(DAOType.StoryOutfitMission) as StoryOutfitMissionDAO;
		DecideNextChapterService decideService = new DecideNextChapterService(CurrentChapterData);
		// A next chapter opens a dialog only if its talk content has entries, and the current
		// chapter is marked stopped first. Otherwise, or when there is no next chapter, play
		// returns to the story screen.
		if (decideService.HasNextChapter() == true)
		{
			CreateDialogType type = decideService.SetCreateDialogType();
			int ChapterID = decideService.NextChapter();
			StoryOutfitMission chpaterdata = storyDAO.FindOutfitMissionByChapterID(ChapterID);
			
			TalkStageDAO talkDAO = DAOFactory.GetDAO(DAOType.TalkStage) as TalkStageDAO;
			Assets.Script.DataAccess.DataStruct.TalkStage talk = talkDAO.FindTalkStage(chpaterdata.TalkID);

			TalkContentList entry = DAOStaticService.Get<TalkContentList>(talk.ContentPath);
			if (entry != null && entry.allData.Count != 0)
			{
				ChapterRecordDAO chapterDAO = DAOFactory.GetProxyDAO(ProxyDAOType.ChapterRecord) as ChapterRecordDAO;
				ChapterRecordService chapterService = new ChapterRecordService(chapterDAO);
				chapterService.StopPlayingChapter(CurrentChapterData);

				this.CreateDialog(type,chpaterdata,LevelState.NextLevel);
			}
			else
			{
				this.ReturnStory();
			}
			
		}
		else
		{
			this.ReturnStory();
		}
	}
	
	private void CreateDialog(CreateDialogType type, StoryOutfitMission chapterdata,LevelState state)
	{
		NextChapterData = chapterdata;
		// The dialog type from DecideNextChapterService picks the factory. Each factory gets
		// ReturnDialog as its return strategy, and any other type creates no dialog.
		switch(type)
		{
		case CreateDialogType.NomalChapter:
		{
			AbstractDialogFactory NormalFactory = new NormalChapterDialogFactory(chapterdata,state,new DelegateRStrategy(ReturnDialog),false);
			NormalFactory.CreateDialog();
			break;
		}
		case CreateDialogType.HideChapterUnlock:
		{
			AbstractDialogFactory HideFactory = new HideChapterUnlockDialogFactory(chapterdata,new DelegateRStrategy(ReturnDialog));
			HideFactory.CreateDialog();
			break;
		}
		case CreateDialogType.HideChapterLock:
		{
			AbstractDialogFactory HideFactory = new HideChapterLockDialogFactory(chapterdata,new DelegateRStrategy(ReturnDialog));
			HideFactory.CreateDialog();
			break;
		}
		default:
			break;
		}
	}
	
	protected override CommandInvoker CommandProduce(CommanderController controller, TalkContent content)
	{
		CommandInvoker invoker = controller.CommandProduce(content);
		// Selection and test-room entries add a chapter-bound command after the controller's own
		// and set isSelect.
		if (content.Type == TalkCommandType.Selection)
		{
			invoker.AddCommand(new Assets.Script.Application.ChapterContentCommand.SelectionCommand(this.TalkContentController, this.Selector.SelectorController, this.ChapterID));
			isSelect = true;
		}
		else if(content.Type == TalkCommandType.Testroom)
		{
			invoker.AddCommand(new TestroomCommand(this.TalkContentController, this.ChapterID));
			isSelect = true;
		}
		return invoker;
	}
	
	public void CreateLeaveLevelDialog()
	{
		// Pauses the text dialog; only the cancel action resumes it.
		this.TalkContentController.TextDialogController.Pause();
		
		StaticMessagePatternDAO messagePatternDAO = DAOFactory.GetDAO(DAOType.MessagePattern) as StaticMessagePatternDAO;
		string DialogMessagePattern = messagePatternDAO.FindMessagePattern(513);
		string DialogMessage = string.Empty;
		
		// Talk chapters and chapters where a selection or test-room command was produced use
		// pattern 511, and others use 512.
		if (CurrentChapterData.Type == ChapterType.Talk)
		{
			DialogMessage = messagePatternDAO.FindMessagePattern(511);
		}
		else if(isSelect == true)
		{
			DialogMessage = messagePatternDAO.FindMessagePattern(511);
		}
		else
		{
			DialogMessage = messagePatternDAO.FindMessagePattern(512);
		}
		BaseDialogFactory factory;
		Action cancel = delegate()
		{
			this.TalkContentController.TextDialogController.Resume();
		};
		factory = new BaseDialogFactory(DialogMessagePattern,DialogMessage,null,cancel,delegate ()
		{
			LeaveChapterService leaveService = new LeaveChapterService(CurrentChapterData);
		});
		factory.CreateDialog();
	}

	private void ReturnStory()
	{
		UIRoot uiRoot = NGUITools.FindInParents<UIRoot>(this.gameObject);
		// The UI root is deactivated before LeaveChapterService is constructed.
		uiRoot.gameObject.SetActive(false);
		LeaveChapterService leaveService = new LeaveChapterService(CurrentChapterData);
	}

	private void ReturnDialog()
	{
		LeaveChapterService leaveService = new LeaveChapterService(NextChapterData);
	}
}
