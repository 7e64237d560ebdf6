/*
 * Turns one TalkContent entry into a CommandInvoker for the talk scene. The constructor caches the
 * dialog text, speaker name, character, background and selector controllers from the talk and
 * content controllers, and CommandProduce adds commands for them according to the content type.
 * Normal entries update text, speaker, background, characters and effects, plus an optional sound.
 * Action entries skip text and speaker and call back when finished, and Phone entries add only a
 * phone call command. Any other type returns an empty invoker.
 */
using Assets.Script.Application.ChapterContentCommand;
using UnityEngine;

public class CommanderController {

    TalkContentController TalkContentController;
    ITextDialogController TextDialogController;
    ICharacterName CharacterName;
    ICharacterController CharacterController;
    IChangeSprite BackgroundChanger;

    public CommanderController(TalkContentController contentcontroller, TalkController talkcontroller) {
        TalkContentController = contentcontroller;
        TextDialogController = contentcontroller.TextDialogController;
        CharacterName = talkcontroller.TextCharacterName;
        CharacterController = talkcontroller.CharacterController;
        BackgroundChanger = talkcontroller.Background;

        SelectorController = talkcontroller.Selector.SelectorController;
        Resources.UnloadUnusedAssets();
    }

    public DiarySelectorController SelectorController { get; set; }

    public CommandInvoker CommandProduce(TalkContent content) {
        // Normal and Phone entries use this invoker, which has no finish callback; Action entries
        // replace it.
        CommandInvoker Commander = new CommandInvoker(null);

        if (content.Type == TalkCommandType.Normal)
        {
            // All audio is stopped before a normal line's commands are built; Action and Phone
            // entries do not do this.
            AudioPlayer.StopAll(false);

            Commander.AddCommand(new DialogTextCommand(TextDialogController, content.Text));
            Commander.AddCommand(new ChangeCharacterNameCommand(CharacterName, content.SpeakerID));

            Commander.AddCommand(new ChangeBackgroundCommand(BackgroundChanger, content.BackgroundSprite));

            Commander.AddCommand(new SetCharacterSlotCommand(CharacterController, content.CharacterSlot));
            Commander.AddCommand(new SceneEffectCommand(TalkContentController, content.SceneEffect));
            Commander.AddCommand(new ScreenEffectCommand(TalkContentController, content.ScreenEffect));


            //add audio
            if (content.Sound != string.Empty && content.Sound != null)
                Commander.AddCommand(new AudioCommand(content.Sound));

        } else if (content.Type == TalkCommandType.Action) {
            // Action entries finish through ReadActionFinished, which moves the talk on after the
            // action.
            Commander = new CommandInvoker(ReadActionFinished);
            
            Commander.AddCommand(new ChangeBackgroundCommand(BackgroundChanger, content.BackgroundSprite));
            
            Commander.AddCommand(new SceneEffectCommand(TalkContentController, content.SceneEffect));
            Commander.AddCommand(new ScreenEffectCommand(TalkContentController, content.ScreenEffect));
            // Sound is added only when it is neither null nor empty.
            if( content.Sound !=  string.Empty  &&  content.Sound != null ) {
                Commander.AddCommand(new AudioCommand(content.Sound));
            }

            Commander.AddCommand(new SetCharacterSlotCommand(CharacterController, content.CharacterSlot));
        } else if (content.Type == TalkCommandType.Phone) {
            Commander.AddCommand(new PhoneCallCommand(TalkContentController, TextDialogController, content.SpeakerID, content.Sound));
        }

        return Commander;
    }

    void ReadActionFinished() {
        // When ReadNext returns false, the dialog moves on to its next sentence.
        if ( !TalkContentController.ReadNext() ) {
            TextDialogController.NextSentance();
        }
    }
}
