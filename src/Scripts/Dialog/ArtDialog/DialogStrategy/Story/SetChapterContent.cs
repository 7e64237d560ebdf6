/*
 * Fills a chapter dialog label with message pattern 504, formatted with 0 or 1 according to the
 * chapter's purchase record and its type.
 */
using UnityEngine;

public class SetChapterContent : IDialogStategy
{
	/*-----------Set Chapter Content------------
	 * 設定Chapter Dialog當中自己的當前小時
	 * 
	 * 2013.11.22
	 * ------------------------------------------*/
	
    private UILabel Content;
    private StoryOutfitMission Chapter;

    public SetChapterContent(UILabel content, StoryOutfitMission chapter)
    {
        this.Content = content;
        this.Chapter = chapter;
    }
	
	public void DispalyUI()
    {
        StaticMessagePatternDAO messagedao = DAOFactory.GetDAO(DAOType.MessagePattern) as StaticMessagePatternDAO;
        ChapterRecordDAO recordDAO = DAOFactory.GetProxyDAO(ProxyDAOType.ChapterRecord) as ChapterRecordDAO;
        // The record is looked up again on every DispalyUI call, so a purchase made after
        // construction shows the next time this strategy runs.
        ChapterRecordData data = recordDAO.FindChapterRecord(Chapter.ChapterID);

        // Only a purchased Talk chapter gets 0. An unpurchased Talk chapter, or a chapter of any
        // other type, gets 1.
        if (data.purchased && Chapter.Type==ChapterType.Talk)
        {
            this.Content.text = string.Format(messagedao.FindMessagePattern(504), 0);
        }
        else
        {
            this.Content.text = string.Format(messagedao.FindMessagePattern(504), 1);
        }
    }
}
