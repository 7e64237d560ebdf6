/*
 * Registers itself with AudioPlayer in Awake. On request it starts looping background audio,
 * chosen by the name of the scene that is loaded next.
 */
using UnityEngine;

/// <summary>
/// 需掛載於 GameSetting 下.
/// </summary>
public class AudioController : MonoBehaviour 
{
    /// <summary>
    /// 請綁定於 GameScene 下的 Audio 物件. 
    /// </summary>
    public GameObject audioPlayer;
    public GameObject audioEffectPlayer;

    void Awake()
    {
        AudioPlayer.audioController = this;
    }

    public void PlayBGMAudio()
    {
        string Myscene = SceneInfo.LoadNextScene;

        // NewTeach uses clip 1, StoryPage and StoryMission use 3, and every other scene uses 2.
        if (Myscene == "NewTeach")
        {
            AudioPlayer.PlayAudio(1, AudioType.Audio,true);
        }
        else if (Myscene == "StoryPage")
        {
            AudioPlayer.PlayAudio(3,AudioType.Audio,true);
        }
        else if (Myscene == "StoryMission")
        {
            AudioPlayer.PlayAudio(3, AudioType.Audio,true);
        }
        else
        {
            AudioPlayer.PlayAudio(2, AudioType.Audio,true);
        }

    }

}
