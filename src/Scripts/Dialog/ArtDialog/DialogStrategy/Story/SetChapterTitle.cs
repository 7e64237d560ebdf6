/*
 * Shows the Content field of the chapter's talk stage, not its Title, in the dialog's title label.
 */
using UnityEngine;

public class SetChapterTitle : IDialogStategy
{
	/*-----------Set Chapter Title------------
	 * 設定Chapter Dialog當中每一章節的Title
	 * 
	 * 2013.11.22
	 * ------------------------------------------*/
	
    UILabel Title;
    string ChpaterTitle;
	
	public SetChapterTitle(UILabel title, StoryOutfitMission chapter)
	{
        Title = title;
        // The text is looked up once at construction, and DispalyUI only copies the cached string
        // into the label.
        TalkStageDAO talkdao = DAOFactory.GetDAO(DAOType.TalkStage) as TalkStageDAO;
        Assets.Script.DataAccess.DataStruct.TalkStage talk = talkdao.FindTalkStage(chapter.TalkID);
        this.ChpaterTitle = talk.Content;
	}
	
	public void DispalyUI()
    {
        this.Title.text = this.ChpaterTitle;
    }
}
