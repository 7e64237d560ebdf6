/*
 * Decides what follows the current story chapter by looking up the next chapter ID and any
 * HideChapter record for it. SetCreateDialogType picks the dialog kind and NextChapter picks the
 * ID to load. Both compare the story's summed score from StoryUIService with the record's
 * HeartCondtition. The finalizer releases both DAOs through DAOFactory.
 */
using UnityEngine;

public class DecideNextChapterService
{
    StoryOutfitMission CurrentChapterData;
    StoryOutfitMissionDAO ChapterDAO;
    HideChapterDAO HideDAO;

    LevelState LevelState;

    public DecideNextChapterService(StoryOutfitMission chapterdetail)
    {
        CurrentChapterData = chapterdetail;
        ChapterDAO = DAOFactory.GetDAO(DAOType.StoryOutfitMission) as StoryOutfitMissionDAO;
        HideDAO = DAOFactory.GetDAO(DAOType.HideChapter) as HideChapterDAO;
    }
    ~DecideNextChapterService()
    {
        CurrentChapterData = null;
        ChapterDAO = null;
        HideDAO = null;
        DAOFactory.DisposeDAO(DAOType.StoryOutfitMission);
        DAOFactory.DisposeDAO(DAOType.HideChapter);
    }

    /// <summary>
    /// 決定下一章該如何跳出(當前章節判定)
    ///     已從逆向 改為 正向，抽離鎖章節判斷如Number(判斷是否為隱藏章節)
    /// </summary>
    /// <returns></returns>
    public CreateDialogType SetCreateDialogType()
    {
        CreateDialogType createDialogType;

        int NextChapterID = ChapterDAO.NextChapterID(CurrentChapterData);                   // 下一章章節ID
        HideChapter hide = HideDAO.FindHideChpater(NextChapterID);                          // 下一章資料

        // Only a record with is_hide false goes through the score check; no record, or is_hide
        // true, gives NomalChapter.
        if (hide != null && !hide.is_hide)  //隱藏章節 && 已解鎖該章節
        {
            createDialogType = SetHideChapterType(hide);
        }
        else   //一般章節 || 隱藏章節已解鎖
        {
            createDialogType = CreateDialogType.NomalChapter;
        }
        return createDialogType;
    }

    /// <summary>
    /// 判斷Number是否有達成解鎖隱藏章節
    /// </summary>
    /// <param name="hidechapter"></param>
    /// <returns></returns>
    private CreateDialogType SetHideChapterType(HideChapter hidechapter)
    {
        CreateDialogType createDialogType;
        int score = CountScore();

        // Example: a condition of 5 with a score of 5 gives HideChapterUnlock, and a score of 4
        // gives HideChapterLock.
        if (score >= hidechapter.HeartCondtition)    //解鎖條件至少達到數量X
        {
            createDialogType = CreateDialogType.HideChapterUnlock;
        }
        else
        {
            createDialogType = CreateDialogType.HideChapterLock;
        }
        return createDialogType;
    }

    /// <summary>
    /// 判斷下一張為一般章節還是隱藏章節
    /// </summary>
    public int NextChapter()
    {
        //Number未達到，跳為一般章節
        int NextChapterID = ChapterDAO.NextChapterID(CurrentChapterData);
        HideChapter hidechapter = HideDAO.FindHideChpater(NextChapterID);

        int score = CountScore();

        // When the next chapter has a record with is_hide false and the score falls short, that
        // chapter is skipped and the ID after it is returned. For example, a score of 3 against a
        // condition of 5 skips it, and a score of 5 does not.
        if (hidechapter != null && score < hidechapter.HeartCondtition && !hidechapter.is_hide)
        {
            //找到下一張的StoryMissionDAO
            StoryOutfitMission chapter = ChapterDAO.FindOutfitMissionByChapterID(NextChapterID);
            //下一張章節為一般章節CalenderID
            NextChapterID = ChapterDAO.NextChapterID(chapter);
        }

        return NextChapterID;
    }

    /// <summary>
    /// 計算Number
    /// </summary>
    /// <returns></returns>
    private int CountScore()
    {
        StoryUIService uiservice = new StoryUIService();
        // Sums recorded scores for every chapter of the current chapter's story, not only for this
        // chapter.
        int score = uiservice.CountScore(CurrentChapterData.StoryID);
        return score;
    }


    /// <summary>
    /// 判斷是否為故事最後一章
    /// </summary>
    /// <returns></returns>
    public bool HasNextChapter()
    {
        return ChapterDAO.HasNextChapter(CurrentChapterData);
    }
}
