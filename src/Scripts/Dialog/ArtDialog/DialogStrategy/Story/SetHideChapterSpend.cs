/*
 * Shows what a hidden chapter costs. When the story's heart score meets the requirement it shows
 * message pattern 504 formatted with 1; otherwise it shows message pattern 508 unformatted.
 */
using UnityEngine;

public class SetHideChapterSpend : IDialogStategy
{
	/*-------------Set Hide Chapter Spend---------------
	 * 為Chapter Dialog當中的Hide Chapter，設定要顯示的花費
	 * 
	 * 2013.11.23
	 * ----------------------------------------------------------*/
	
    UILabel Content;
    StoryOutfitMission ChapterData;
	
	public SetHideChapterSpend(UILabel content, StoryOutfitMission chapterData)
	{
        this.Content = content;
        this.ChapterData = chapterData;
	}
	
	public void DispalyUI()
    {
        StaticMessagePatternDAO messagedao = DAOFactory.GetDAO(DAOType.MessagePattern) as StaticMessagePatternDAO;

        StoryUIService service = new StoryUIService();
        int score = service.CountScore(ChapterData.StoryID);
        HideChapter hidedata = this.FindHideChapterData();

        // The comparison is inclusive, so a score exactly equal to HeartCondtition counts as met.
        // For example, 15 against 15 shows pattern 504 with 1.
        if(score>=hidedata.HeartCondtition)
            this.Content.text = string.Format(messagedao.FindMessagePattern(504), 1);
        else
            this.Content.text = messagedao.FindMessagePattern(508);
	}

    /// <summary>
    /// Looks up the hidden-chapter record by the chapter's ChapterID again on each DispalyUI call.
    /// </summary>
    private HideChapter FindHideChapterData()
    {
        HideChapterDAO dao = DAOFactory.GetDAO(DAOType.HideChapter) as HideChapterDAO;
        HideChapter hide = dao.FindHideChpater(ChapterData.ChapterID);
        return hide;
    }
}
