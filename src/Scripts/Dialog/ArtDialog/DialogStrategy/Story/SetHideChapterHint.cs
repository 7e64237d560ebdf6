/*
 * Writes a hint for a hidden chapter by formatting message pattern 502 with the chapter's heart
 * requirement.
 */
using UnityEngine;

public class SetHideChapterHint : IDialogStategy
{
	/*-----------Set Hide Chapter Hint-------------
	 * 為Chapter Dialog當中的Hide Chapter，設定Hint
	 * 
	 * 2013.11.23
	 * ---------------------------------------------*/
	
    UILabel hint;
    StoryOutfitMission chapterData;

	public SetHideChapterHint(UILabel condition,StoryOutfitMission chapter)
	{
        this.hint = condition;
        this.chapterData = chapter;
	}

	public void DispalyUI()
    {
        StaticMessagePatternDAO messagedao = DAOFactory.GetDAO(DAOType.MessagePattern) as StaticMessagePatternDAO;
        HideChapterDAO hidedao = DAOFactory.GetDAO(DAOType.HideChapter) as HideChapterDAO;
        HideChapter hidechapterdata = hidedao.FindHideChpater(chapterData.ChapterID);
        
        // When no hidden-chapter record exists for the chapter, the label is left as it was.
        // Otherwise the HeartCondtition value fills placeholder {0}.
        if(hidechapterdata!=null)
            hint.text = string.Format(messagedao.FindMessagePattern(502),hidechapterdata.HeartCondtition);
	}
}
