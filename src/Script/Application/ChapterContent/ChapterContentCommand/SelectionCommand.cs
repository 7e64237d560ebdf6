/*
 * Command that shows chapter choices. The constructor loads the chapter's SelectionData and
 * shuffles it once. Excecute pauses the dialog, adds each choice text to the selector, and hands a
 * SelectionStrategy both the UIRoot above the talk dialog and OnFinished. OnFinished resumes the
 * dialog and jumps to the chosen sentence, or advances to the next one when there is no choice or
 * the jump fails.
 */
using System.Collections.Generic;
using Assets.Script.DataAccess;
using System;
using System.Linq;


namespace Assets.Script.Application.ChapterContentCommand
{
    public class SelectionCommand : Command
    {
        TalkContentController diaryContentController;
        ITextDialogController textDialogController;
        DiarySelectorController selectorController;
        List<SelectionData> selectionData;

        public SelectionCommand(TalkContentController diaryContentController, DiarySelectorController diarySelectorController, int chapterID)
        {
            this.diaryContentController = diaryContentController;
            this.textDialogController = diaryContentController.TextDialogController;
            this.selectorController = diarySelectorController;
            var diaryDAO = DAOFactory.GetDAO(DAOType.Selection) as SelectionDataDAO;
            this.selectionData = diaryDAO.FindSelections(chapterID);

            this.selectionData.OrderBy(e => Guid.NewGuid());
            // The random comparer (Range(-1, 2) yields -1, 0 or 1) reorders the list in place. It
            // runs once per command, so repeated Excecute calls keep the same order.
            selectionData.Sort((SelectionData a, SelectionData b) =>
            {
                return UnityEngine.Random.Range(-1, 2).CompareTo(0);
            });
        }

        public override void Excecute()
        {
            textDialogController.Pause();
            selectorController.ClearSelection();

            foreach (var selection in selectionData)
            {
                selectorController.AddSelection(selection.text);
            }

            // as yields null when the controller is not a TextDialogController, and .TalkDialog
            // then throws.
            var diaylogRootGameObject = (textDialogController as TextDialogController).TalkDialog.gameObject;
            var uiRoot = NGUITools.FindInParents<UIRoot>(diaylogRootGameObject);
            selectorController.SetSelectionStrategy(new SelectionStrategy(uiRoot,selectionData, OnFinished));
            selectorController.ShowSelection();
        }

        void OnFinished(SelectionData selection)
        {
            textDialogController.Resume();
            // No choice was made: go to the next sentence and return without ForcePlay.
            if (selection == null)
            {
                textDialogController.NextSentance();
                return;
            }
            if (!diaryContentController.JumpTo(selection.jumpto))
            {
                textDialogController.NextSentance();
            }
            textDialogController.ForcePlay();
        }
    }
}
