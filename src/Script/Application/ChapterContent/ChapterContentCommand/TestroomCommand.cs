/*
 * Plays the outfit mission tied to a chapter in the middle of a story dialog. The constructor
 * looks up the chapter's StoryOutfitMission once. Excecute pauses the dialog and hands the
 * mission, the completion callback and the UI toggle to TestroomHintDialogFactory, which creates
 * the dialog. On completion, the root hierarchy holding StoryMissionController is shown again and
 * the dialog moves on by one sentence.
 */
using Assets.Script.DataAccess.DataStruct;
using Assets.Script.DataAccess;
using System;

namespace Assets.Script.Application.StoryContentCommand
{
    public class TestroomCommand : Command
    {
        
        ITextDialogController textDialogController;
        StoryMissionController diaryLevelController;

        StoryOutfitMission storyOutfitMission;
        OutfitMissionTonalityDAO testroomTonalityDAO;

        public TestroomCommand(TalkContentController diaryContentController, int chapterID)
        {
            this.textDialogController = diaryContentController.TextDialogController;
            this.diaryLevelController = UnityEngine.Object.FindObjectOfType<StoryMissionController>();
            var storyOutfitMissionDAO = DAOFactory.GetDAO(DAOType.StoryOutfitMission) as StoryOutfitMissionDAO;
            this.storyOutfitMission = storyOutfitMissionDAO.FindOutfitMissionByChapterID(chapterID);
        }

        ~TestroomCommand()
        {            
            this.textDialogController = null;
            this.diaryLevelController = null;
            this.storyOutfitMission = null;
        }

        public override void Excecute()
        {
            var outfitDAO = DAOFactory.GetDAO(DAOType.OutfitMission) as OutfitMissionDAO;
            var mission = outfitDAO.Find(storyOutfitMission.MissionID);
            // A missing mission record leaves the dialog unpaused, and no hint dialog is created.
            if (mission == null)
				return;
            textDialogController.Pause();
            TestroomHintDialogFactory dialogFactory = 
                new TestroomHintDialogFactory(mission, OnOutfitMissionComplete,SetStoryUIRootActive);
            dialogFactory.CreateDialog();
        }

		void OnOutfitMissionComplete(OutfitMissionReward reward)
        {
            SetStoryUIRootActive(true);
            OnFinished(reward.score);
        }
        
        void SetStoryUIRootActive(bool show)
        {
            diaryLevelController.transform.root.gameObject.SetActive(show);
        }

        void OnFinished(int score)
        {
            // Playback is forced before advancing, and the score does not affect which sentence
            // comes next.
            textDialogController.ForcePlay();
            textDialogController.NextSentance();
        }
    }
}
