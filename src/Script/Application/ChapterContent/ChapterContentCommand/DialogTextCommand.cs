/*
 * Command that sets its fixed text as the dialog controller's current sentence when executed.
 * DialogController is a public field, so it can be replaced after construction.
 */
namespace Assets.Script.Application.ChapterContentCommand
{
    public class DialogTextCommand : Command
    {
        public ITextDialogController DialogController;
        string Text;

        public DialogTextCommand(ITextDialogController dialogController, string text)
        {
            this.DialogController = dialogController;
            this.Text = text;
        }

        ~DialogTextCommand()
        {
            DialogController = null;
        }

        public override void Excecute()
        {
            DialogController.SetSentance(Text);
        }
    }
}
