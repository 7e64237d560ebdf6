/*
 * Puts the heart score that StoryUIService computes for the chapter's story into a label as plain
 * digits.
 */
using UnityEngine;
using Assets.Script.DataAccess;

public class SetHearts : IDialogStategy
{
    /*---------SetHearts-------------
     * 設定Story Episode 讀取愛心數量
     * 
     * 
     * 13.10.04
     * -------------------------------*/

	UILabel Hearts;
    StoryOutfitMission Chapter;
	
	public SetHearts(UILabel hearts, StoryOutfitMission chapter)
	{
        Hearts = hearts;
        Chapter = chapter;
	}
	
	public void DispalyUI()
    {
        // A new service is built and the score is counted again on each DispalyUI call, so the
        // label follows the latest story progress.
        StoryUIService ser = new StoryUIService();
        int score = ser.CountScore(Chapter.StoryID);
		this.Hearts.text = score.ToString();
	}
}
