/*
 * Command that plays a chapter sound by source name, doing nothing when AudioDAO has no entry for
 * it. It plays as AudioType.Audio with the flag argument true or as AudioType.AudioEffect with
 * false.
 */
using Assets.Script.DataAccess;

namespace Assets.Script.Application.ChapterContentCommand
{
    public class AudioCommand : Command
    {
        string audioName;

        public AudioCommand(string audioName)
        {
            this.audioName = audioName;
        }

        ~AudioCommand()
        {
        }

        public override void Excecute()
        {
            var audioDAO = DAOFactory.GetDAO(DAOType.Audio) as AudioDAO;
            AudioDataStruct data = audioDAO.FindAudioDataBySource(audioName);
            if (data == null) return;

            if(IsBGM()) {
                AudioPlayer.PlayAudio(data.audioID, AudioType.Audio, true, null);
            } else {
                AudioPlayer.PlayAudio(data.audioID, AudioType.AudioEffect, false, null);
            }
        }

        bool IsBGM() {
            // Case-sensitive substring test anywhere in the name: "Scene_BGM_01" counts, "bgm_x"
            // does not.
            return audioName.Contains("BGM_");
        }
    }
}
