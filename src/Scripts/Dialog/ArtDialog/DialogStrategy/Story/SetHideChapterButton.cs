/*
 * Chooses the hidden chapter dialog's button text by comparing the story's heart score with the
 * heart requirement of the chapter's hidden-chapter record.
 */
using UnityEngine;

public class SetHideChapterButton : IDialogStategy
{
	/*-----------Set Hide Chapter Button-------------
	 * 設定Hide Chapter Dialog當中的Button Label
	 * 
	 * 2013.11.23
	 * -----------------------------------------------*/
	
    UILabel buttonLabel;
    StoryOutfitMission chapterData;
	
	public SetHideChapterButton(UILabel buttonLabel, StoryOutfitMission chapter)
	{
        this.buttonLabel = buttonLabel;
        this.chapterData = chapter;
	}

	public void DispalyUI()
    {
        StaticMessagePatternDAO messagedao = DAOFactory.GetDAO(DAOType.MessagePattern) as StaticMessagePatternDAO;
        HideChapterDAO hidedao = DAOFactory.GetDAO(DAOType.HideChapter) as HideChapterDAO;
        StoryUIService service = new StoryUIService();
        
        //計算當前Story的Score
        int score = service.CountScore(this.chapterData.StoryID);
        //Find Hide Chapter需要的聊聊點數
        HideChapter hidechapterdata = hidedao.FindHideChpater(this.chapterData.ChapterID);

        //當分數足夠以至於能夠解鎖
        if (score>=hidechapterdata.HeartCondtition)
        {
            // Message pattern 506 is used once the score reaches the requirement. Equality counts,
            // so a score of 20 against a condition of 20 selects 506.
            buttonLabel.text = messagedao.FindMessagePattern(506);
        }
        else //當分數不足夠以至於無法解鎖
        {
            // Any lower score, such as 19 against 20, selects message pattern 507.
            buttonLabel.text = messagedao.FindMessagePattern(507);
        }
	}
}
