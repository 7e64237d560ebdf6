/*
 * Command that pauses the dialog and starts a phone call for speakerID through PhoneService. When
 * AudioDAO finds the named audio, it plays as an effect with the flag argument true; a missing
 * entry only skips the sound. When the call finishes, OnFinished stops audio effects, forces the
 * dialog to play and moves to the next sentence.
 */
using Assets.Script.DataAccess;
namespace Assets.Script.Application.ChapterContentCommand
{
    public class PhoneCallCommand : Command
    {
        int speakerID;
        ITextDialogController textDialogController;
        string audioName;

        public PhoneCallCommand(TalkContentController diaryContentController, ITextDialogController textDialogController, int speakerID, string audioName)
        {
            this.speakerID = speakerID;
            this.textDialogController = textDialogController;
            this.audioName = audioName;
        }
        public override void Excecute()
        {
            var audioDAO = DAOFactory.GetDAO(DAOType.Audio) as AudioDAO;
            AudioDataStruct data = audioDAO.FindAudioDataBySource(audioName);

            var service = new PhoneService(OnFinished);
            textDialogController.Pause();
            service.CallPhone(speakerID);
            if (data != null)
            {
                AudioPlayer.PlayAudio(data.audioID, AudioType.AudioEffect, true, null);
            }
            else {
            }
        }

        void OnFinished() {
            AudioPlayer.StopAudioEffect();
            textDialogController.ForcePlay();
            textDialogController.NextSentance();
        }
    }
}
