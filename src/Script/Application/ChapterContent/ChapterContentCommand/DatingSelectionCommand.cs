/*
 * Command that offers dating choices. The constructor loads the dating outfit's selection list.
 * Excecute pauses the dialog, draws choices through RandomDatingSelectionService, shuffles them,
 * fills the selector, and hands it a DatingSelectionStrategy with OnFinished as the callback. If
 * no choices come back, an auto-closing dialog is shown whose callback sets the next scene to
 * TownPage and loads LoadingPage. OnFinished resumes the dialog and then either jumps to the
 * chosen sentence or advances.
 */
using Assets.Script.DataAccess.DataStruct;
using System.Collections.Generic;
using System;
using System.Linq;

namespace Assets.Script.Application.StoryService.ChapterContentCommand
{
	public class DatingSelectionCommand : Command
	{
		TalkContentController TalkContentController;
		ITextDialogController textDialogController;
		DiarySelectorController selectorController;

		List<DatingSelection> SelectionList;

		public DatingSelectionCommand(TalkContentController talkContentController, DiarySelectorController diarySelectorController,
		                              DatingOutfitMission datingMission)
		{
			this.TalkContentController = talkContentController;
			this.textDialogController = talkContentController.TextDialogController;
			this.selectorController = diarySelectorController;
			InitializeData(datingMission);
		}
		~DatingSelectionCommand()
		{
			this.TalkContentController = null;
			this.textDialogController = null;
			this.selectorController = null;
			SelectionList = null;
		}

		public override void Excecute()
		{
			textDialogController.Pause();
			selectorController.ClearSelection();
			var randomDatingSelectionService = new RandomDatingSelectionService(SelectionList);

			var selections = randomDatingSelectionService.RandomSelectionProduce();
			// A null result and an empty list both take this path, and Excecute returns with the
			// dialog still paused.
			if (selections == null || selections.Count < 1)
			{
				AutoShutDownDialogFactory f = new AutoShutDownDialogFactory(string.Empty, "找不到約會選項策略", () => {
					SceneInfo.LoadNextScene = "TownPage";
					UnityEngine.Application.LoadLevel("LoadingPage");
				});
				f.CreateDialog();
				return;
			}
			selections.Sort((DatingSelection a, DatingSelection b) => {
				// Range(-1, 2) yields -1, 0 or 1, so each comparison is random and the displayed
				// order differs from run to run.
				return UnityEngine.Random.Range(-1, 2).CompareTo(0);
			});
			foreach(var selection in selections)
			{
				selectorController.AddSelection(selection.Text);
			}
			selectorController.SetSelectionStrategy(new DatingSelectionStrategy(TalkContentController,selections, OnFinished));
			selectorController.ShowSelection();
		}
		void InitializeData(DatingOutfitMission datingMission)
		{
			var datingSelectionDao = DAOFactory.GetDAO(DAOType.DatingSelection) as DatingSelectionDAO;
			SelectionList = datingSelectionDao.FindDatingSelectionList(datingMission.DatingOutfitID);
		}

		void OnFinished(DatingSelection selection)
		{
			textDialogController.Resume();
			// No choice was made: advance to the next sentence and return without ForcePlay.
			if (selection == null)
			{
				textDialogController.NextSentance();
				return;
			}
			// If JumpTo rejects the target, fall back to the next sentence; ForcePlay runs in
			// either case.
			if (!TalkContentController.JumpTo(selection.Jumpto))
			{
				textDialogController.NextSentance();
			}
			textDialogController.ForcePlay();
		}
	}
}
