/*
 * Chapter content command for a screen effect, created from a talk content controller and an
 * effect type.
 */
namespace Assets.Script.Application.ChapterContentCommand
{
    public class ScreenEffectCommand : Command
    {
        public ScreenEffectCommand(TalkContentController diaryContentController, TalkScreenEffectType chapterScreenEffectType) {

        }
        public override void Excecute()
        {
        }
    }
}
