/*
 * Shows the Title of the chapter's talk stage in the dialog's episode label.
 */
using UnityEngine;

public class SetChapterEpisode : IDialogStategy
{
	/*-----------Set Chapter Episode------------
	 * 設定Chapter Dialog當中的Episode
	 * 
	 * 2013.11.22
	 * ------------------------------------------*/
	
	UILabel Episode;
	string Title;
	
	public SetChapterEpisode(UILabel episode, StoryOutfitMission chapter)
	{
        Episode = episode;
        // The title is looked up once here, at construction, so DispalyUI keeps showing this value
        // even if the talk-stage data changes later.
        TalkStageDAO talkdao = DAOFactory.GetDAO(DAOType.TalkStage) as TalkStageDAO;
        Assets.Script.DataAccess.DataStruct.TalkStage talk = talkdao.FindTalkStage(chapter.TalkID);
        this.Title = talk.Title;
	}
	
	public void DispalyUI()
    {
        this.Episode.text = this.Title;
	}
}
