/*
 * Runs a date's dialogue scene on top of TalkController. Awake finds the current dating mission,
 * loads its talk script into a new content controller and links it to the text dialog, and Start
 * begins playback. Command production adds dating-specific commands for selection and test-room
 * entries. On exit, a set reward loads the settlement UI with the dating bar before going back to
 * town; with no reward it goes back at once.
 */
using UnityEngine;
using System;
using Assets.Script.DataAccess;
using Assets.Script.DataAccess.DataStruct;
using Assets.Script.Application.StoryService.ChapterContentCommand;
using Assets.Script.Application.StoryContentCommand;

public class DatingMissionController : TalkController
{
    public Transform root;
    /// <summary>
    /// 約會對象ＩＤ，進來約會的時候設定
    /// </summary>
    private DatingOutfitMission DatingMissionData;

    public DatingMissionReward DatingMissionReward {
        get;
        set;
    }

    public DatingBarUIController datingBarController;

    #region override method

    protected override void Awake ()
    {
        base.Awake ();

        SerchDatingEntityService service = new SerchDatingEntityService ();

        DatingMissionData = service.DatingMission;

        // 從dao拿出劇情檔

        TalkStageDAO talkDao = DAOFactory.GetDAO (DAOType.TalkStage) as TalkStageDAO;

        // The mission's TalkID selects the stage, whose ContentPath points to the script that is
        // loaded.
        TalkStage stage = talkDao.FindTalkStage (DatingMissionData.TalkID);
        
        this.TalkContentDAO = new TalkContentDAO ();
        this.TalkContentDAO.LoadData (stage.ContentPath);
        
        this.TalkContentController = new TalkContentController (TalkContentDAO, ExcecuteCommand);
        
        TextDialog.InitComponent (TalkContentController);
        
        // This is read from TextDialog only after InitComponent has been given the content
        // controller.
        this.TalkContentController.TextDialogController = TextDialog.DialogController;

    }

    protected override void Start ()
    {
        base.Start ();

        // Playback starts in Start, after Awake has linked the controllers.
        this.TalkContentController.StartPlay ();
    }

    protected override void ExitLevelProcedural ()
    {
        // A null reward means there is no settlement; both branches hide the dialog's parent
        // object.
        if (DatingMissionReward != null) {
            TextDialog.transform.parent.gameObject.SetActive (false);

            DatingSettlementService service = new DatingSettlementService (DatingMissionReward);

            // Exit is passed as the continuation, so the town scene loads after settlement.
            service.LoadSettlementUI (datingBarController, Exit);
        } else {
            TextDialog.transform.parent.gameObject.SetActive (false);

            Exit ();
        }
    }

    protected override CommandInvoker CommandProduce (CommanderController commandController, TalkContent content)
    {
        // Commands built from the content come first, and the dating types add one more command to
        // the same invoker.
        CommandInvoker invoker = commandController.CommandProduce (content);

        if (content.Type == TalkCommandType.DatingSelection) {
            invoker.AddCommand (
				new DatingSelectionCommand (
					this.TalkContentController, Selector.SelectorController, DatingMissionData));
        } else if (content.Type == TalkCommandType.DatingTestroom) {
            invoker.AddCommand (new DatingTestroomCommand (
				this.TalkContentController, DatingMissionData));    
        }

        return invoker;
    }

    protected override void Exit ()
    {
        this.LoadScene ("TownPage");
    }

    #endregion
    void LoadScene (string name)
    {
        // Always goes to TownPage through the loading scene.
        SceneInfo.LoadNextScene = "TownPage";
        Application.LoadLevel ("LoadingPage");
    }

    #region UIEvent

    public void OnBackEvent ()
    {
        this.LoadScene ("TownPage");
    }

    #endregion
}
