/*
 * Command holding an IChangeSprite and a path, both fixed at construction; Excecute passes that
 * path to its ChangeBackground.
 */
namespace Assets.Script.Application.ChapterContentCommand
{
    public class ChangeBackgroundCommand : Command
    {
        IChangeSprite Background;
        string Path;

        public ChangeBackgroundCommand(IChangeSprite background, string path)
        {
            this.Background = background;
            this.Path = path;
        }

        ~ChangeBackgroundCommand()
        {
            this.Background = null;
        }
        
        public override void Excecute()
        {
            Background.ChangeBackground(Path);
        }
    }
}
