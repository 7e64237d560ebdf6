/*
 * Builds the chapter dialog, which shows the episode, title, cost, social points and system
 * points. The left button leaves, and the right button opens either the diary page or the next
 * chapter depending on the level state. Both right-button paths check the chapter's purchase
 * record and the player's story points. When these allow it, they consume story points through
 * StoryPointService and continue only in its callback; otherwise they open a buy-ticket dialog.
 * The dialog is also handed the inherited ExecuteStrategy as its ObservEvent.
 */
using System;
using UnityEngine;

public class NormalChapterDialogFactory : AbstractDialogFactory
{
    /*-----------Chapter Dialog Fcatoty-------------
     * 
     * 產生Normal Chapter Dialog
     * 
     * 
     * 2013.11.22
     * ----------------------------*/

    private string DialogName="NormalChapterDialog";
    /// <summary>
    /// Passed to UnlockCGEvent on both the leave path and the next-level path.
    /// </summary>
    private bool JumpChapter;

    private NormalChapterDialog dialog;
    private StoryOutfitMission ChapterData;
    private LevelState LevelState;

    /// <summary>
    /// Never null after construction, because a null argument is replaced with a return strategy
    /// that destroys this dialog.
    /// </summary>
    private IReturnStrategy ReturnEvent;

    public NormalChapterDialogFactory(StoryOutfitMission chapterdata, LevelState state, IReturnStrategy returnEvent, bool jump = false)
    {
        this.ChapterData = chapterdata;
        this.LevelState = state;
        this.JumpChapter = jump;
        this.ReturnEvent = returnEvent;

        if (returnEvent == null)
            this.ReturnEvent = new DelegateRStrategy(this.ReturnDialog);
    }

    ~NormalChapterDialogFactory()
    {
        this.dialog = null;
        this.ChapterData = null;
    }

    public override void LoadPrefab()
    {
        string prefabpath = GlobalResourcesPath.DialogPrefab + DialogName;
        GameObject obj = Instantiate(Resources.Load(prefabpath)) as GameObject;
        this.dialog = obj.GetComponent<NormalChapterDialog>();
    }

    public override void SetStrategy()
    {
        //設定Dialog相關內容
        base.AddStrategy(new SetChapterEpisode(dialog.titleEpisode, ChapterData));
        base.AddStrategy(new SetChapterTitle(dialog.titleLabel, ChapterData));
        base.AddStrategy(new SetChapterContent(dialog.contentSpend, ChapterData));
        base.AddStrategy(new SetSoicalPoint(dialog.soicalTicket));
        base.AddStrategy(new SetSystemPoint(dialog.systemTicketRoot));
    }

    public override void RegisterEvent()
    {
        // EnterLevel routes the right button to PointNotenough, which opens the diary page. Any
        // other state routes it to NextLevel, which loads the following chapter.
        if (this.LevelState == global::LevelState.EnterLevel)
            this.dialog.OnRightButtonClick += this.PointNotenough;
        else
            this.dialog.OnRightButtonClick += this.NextLevel;

        this.dialog.OnLeftButtonClick += this.LeaveLevel;
        this.dialog.ObservEvent = this.ExecuteStrategy;
    }

    private void LeaveLevel(NormalChapterDialog dialog)
    {
        // The CG unlock runs before the return strategy, whichever return strategy was supplied.
        IDialogEventStategy destory = new UnlockCGEvent(ChapterData.ChapterID, JumpChapter);
        destory.EventTrigger();
        ReturnEvent.ExcecuteReturn();
    }
	
	private void NextLevel(NormalChapterDialog dialog)
    {
        IDialogEventStategy destory = new UnlockCGEvent(ChapterData.ChapterID, JumpChapter);
        destory.EventTrigger();

        //讀下一個Level載入Service
        
        PlayerDataDAO playerdao = DAOFactory.GetProxyDAO(ProxyDAOType.PlayerData) as PlayerDataDAO;
        ChapterRecordDAO recordDAO=DAOFactory.GetProxyDAO(ProxyDAOType.ChapterRecord) as ChapterRecordDAO;

        if (ChapterData.Type == ChapterType.Talk)
        {
            // A Talk chapter that is already purchased skips the story point check, so it proceeds
            // even with zero points. An unpurchased one needs HasStoryPoint to be true.
            if (!recordDAO.FindChapterRecord(ChapterData.ChapterID).purchased && !playerdao.HasStoryPoint())
            {
                //故事點不足
                this.CreatePointNotEnough();
            }
            else
            {
                // The next chapter loads only inside the completion callback, after the point
                // consumption has finished.
                StoryPointService.ChapterConsumeStoryPoint(
                    ChapterData,
                    () =>
                    {
                        new LoadNextChapterService(ChapterData);
                    }
                    );
            }
        }
        else
        {
            // Non-Talk chapters always need story points, whatever their purchase record says.
            if (!playerdao.HasStoryPoint()) //故事點不足
            {
                this.CreatePointNotEnough();
            }
            else
            {
                StoryPointService.ChapterConsumeStoryPoint(
                    ChapterData, 
                    () =>
                    {
                        new LoadNextChapterService(ChapterData);
                    });
            }
        }

        // Recorded on every path, including when points were short and the buy-ticket dialog
        // opened instead.
        UserRecordInfo.CurrentChapterID = ChapterData.ChapterID;
    }

    /// <summary>
    /// Runs the same checks as NextLevel, but on success it opens the diary page for this chapter
    /// instead of loading the next one, and it unlocks no CG.
    /// </summary>
    private void PointNotenough(NormalChapterDialog dialog)
    {
        PlayerDataDAO playerdao = DAOFactory.GetProxyDAO(ProxyDAOType.PlayerData) as PlayerDataDAO;
        ChapterRecordDAO recordDAO = DAOFactory.GetProxyDAO(ProxyDAOType.ChapterRecord) as ChapterRecordDAO;

        //故事點不夠或是沒有這章的記錄的case下，顯示Error Dialog
        if (ChapterData.Type == ChapterType.Talk)
        {
            if (!recordDAO.FindChapterRecord(ChapterData.ChapterID).purchased && !playerdao.HasStoryPoint())
            {
                //故事點不足
                this.CreatePointNotEnough();
            }
            else
            {
                StoryPointService.ChapterConsumeStoryPoint(
                    ChapterData,
                    () =>
                    {
                        new DiaryPageTranferService(ChapterData.ChapterID);
                    }
                    );
            }
        }
        else
        {
            if (!playerdao.HasStoryPoint()) //故事點不足
            {
                this.CreatePointNotEnough();
            }
            else
            {
                StoryPointService.ChapterConsumeStoryPoint(
                    ChapterData, 
                    () =>
                    {
                        new DiaryPageTranferService(ChapterData.ChapterID);
                    });
            }
        }

        UserRecordInfo.CurrentChapterID = ChapterData.ChapterID;
    }

    private void CreatePointNotEnough()
    {
        StaticMessagePatternDAO messagedao=DAOFactory.GetDAO(DAOType.MessagePattern) as StaticMessagePatternDAO;
        string error = messagedao.FindMessagePattern(509);
        // Opens the ticket purchase dialog with message pattern 509 as its text and the fixed ID
        // list 84, 85, 86.
        BuyTicketDialogFactory factory=new BuyTicketDialogFactory(error, new System.Collections.Generic.List<int>(){84,85,86});
        factory.CreateDialog();
    }
	
	/// <summary>
	/// The default return action, which destroys this dialog's game object.
	/// </summary>
	private void ReturnDialog()
	{
		GameObject.Destroy(this.dialog.gameObject);
	}
}
