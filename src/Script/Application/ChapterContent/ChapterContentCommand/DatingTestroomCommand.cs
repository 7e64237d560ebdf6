/*
 * Runs an outfit mission inside a dating scene, then resumes the dialog at a point chosen by the
 * result. Excecute pauses the text dialog and starts LoadOutfitMissionService with
 * OnOutfitMissionComplete as its callback. It then hides the root hierarchy that holds
 * DatingMissionController. The callback shows that hierarchy again, stores the reward on the
 * controller and picks the next sentence from the appraisal reactions for DatingOutfitID.
 */
using Assets.Script.DataAccess.DataStruct;
using Assets.Script.DataAccess;
using System;

namespace Assets.Script.Application.StoryContentCommand
{
	public class DatingTestroomCommand : Command
	{
		TalkContentController TalkContentController;
		ITextDialogController textDialogController;
		DatingMissionController DatingMissionController;

		DatingOutfitMission DatingOutfitMission;
		OutfitMissionTonalityDAO testroomTonalityDAO;

		public DatingTestroomCommand(TalkContentController diaryContentController, DatingOutfitMission outfitmission)
		{
			this.TalkContentController = diaryContentController;
			this.textDialogController = diaryContentController.TextDialogController;
			this.DatingMissionController = UnityEngine.Object.FindObjectOfType<DatingMissionController>();
			this.DatingOutfitMission = outfitmission;
		}

		~DatingTestroomCommand()
		{
			this.TalkContentController = null;
			this.textDialogController = null;
			this.DatingMissionController = null;
			DatingOutfitMission = null;
		}

		public override void Excecute()
		{
			var outfitDAO = DAOFactory.GetDAO(DAOType.OutfitMission) as OutfitMissionDAO;
			var mission = outfitDAO.Find(DatingOutfitMission.MissionID);
			// When the mission ID has no record, nothing is paused or hidden, so the dialog
			// carries on untouched.
			if (mission == null)
				return;
			textDialogController.Pause();
			var service = new LoadOutfitMissionService(mission,OnOutfitMissionComplete);
			service.LoadTestroomAndMissionController();
			SetStoryUIRootActive(false);
		}
		void OnOutfitMissionComplete(OutfitMissionReward reward)
		{
			SetStoryUIRootActive(true);
			// The as cast gives null for any other reward type, and JumptoNextSentance then just
			// advances one sentence.
			var datingReward = reward as DatingMissionReward;
			DatingMissionController.DatingMissionReward=datingReward;
			JumptoNextSentance(datingReward);
		}
		
		void JumptoNextSentance(DatingMissionReward reward)
		{
			textDialogController.Resume();
			// This path returns without calling ForcePlay; only the appraisal path forces
			// playback.
			if (reward == null)
			{
				textDialogController.NextSentance();
				return;
			}
			int nextJumpto = FindJumptoIndex(reward);
			// If JumpTo refuses the index, the dialog falls back to the next sentence before
			// ForcePlay.
			if (!TalkContentController.JumpTo(nextJumpto))
			{
				textDialogController.NextSentance();
			}
			textDialogController.ForcePlay();
		}
		int FindJumptoIndex(DatingMissionReward reward)
		{

			var datingAppraisalReactionDAO = DAOFactory.GetDAO(DAOType.DatingAppraisalReaction) as DatingAppraisalReactionDAO;
			var datingAppraisalReactions = datingAppraisalReactionDAO.FindDatingAppraisalReactionsByDatingID(DatingOutfitMission.DatingOutfitID);
			var appraisalReaction = datingAppraisalReactions.Find(e => e.Appraisal.Equals(reward.appraisal))
				;
			// An appraisal with no matching reaction falls back to the Jumpto of the first
			// reaction in the list.
			if (appraisalReaction == null)
				return datingAppraisalReactions[0].Jumpto;
			
			return appraisalReaction.Jumpto;

		}
		void SetStoryUIRootActive(bool show)
		{
			DatingMissionController.transform.root.gameObject.SetActive(show);
		}
	}
}
