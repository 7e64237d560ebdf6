/*
 * Plays clips on two shared channels, music and effects, whose GameObjects come from the
 * AudioController. PlayAudio turns an ID into a name through the audio DAO. It then reuses a clip
 * from a cache of the five most recently loaded names, or loads the clip through
 * AssetBundleService and caches it. PlayAudioByResourse loads the clip from Resources instead.
 * Both paths end in Play, which puts the clip on the channel's source, gives the callback to its
 * AudioObject and starts playback only when the user's setting for that channel is on.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
public class AudioPlayer {
    //用來記錄在記憶體中的 AudioClip
    private const int MaxAudioClip = 5;
    public static AudioController audioController;
    /// <summary>
    /// These two lists run in parallel: the name at index i belongs to the clip at index i, so
    /// every add and remove must change both.
    /// </summary>
    static List<string> ListTempAudioName = new List<string>();
    static List<AudioClip> ListTempAudioClip = new List<AudioClip>();

    /// <summary>
    /// 場景切換時會播放音樂.
    /// </summary>
    public static void PlaySceneBGM()
    {
        audioController.PlayBGMAudio();
    }
    public static void PlayAudio(int audioID ,AudioType type, bool isLoop = false, Action<AudioSource> onFinished = null)
    {
		AudioDAO audioDAO = (AudioDAO)DAOFactory.GetDAO(DAOType.Audio);
		string audioName = audioDAO.FindAudioDataByID(audioID).audioName;
		
        if (audioName == DAOConstant.ITEM_NULL || audioName == string.Empty) return;

        int idx = ListTempAudioName.FindIndex(d => d == audioName);

        // 佇列中存在該 audio 物件.
        if (idx != -1)
        {
            Play(ListTempAudioClip[idx], type, isLoop, onFinished);
        }
        else
        {
            // Runs when the bundle load completes, so the clip is cached and played at that point,
            // not before PlayAudio returns.
            Action<AssetBundleTool> onComplete = assets =>
            {
                AudioClip clip = assets.AudioClipSource;

                ListTempAudioName.Add(audioName);
                ListTempAudioClip.Add(clip);

                // The oldest entry is evicted: adding a sixth name makes the count 6, and index 0
                // is removed in both lists, bringing it back to 5.
                if (ListTempAudioName.Count > MaxAudioClip)
                {
                    ListTempAudioName.RemoveAt(0);
                    ListTempAudioClip.RemoveAt(0);
                }

                Play(clip, type, isLoop, onFinished);
            };

            AssetBundleService.Load(audioName, onComplete);
        }
    }

    public static AudioSource PlayAudioByResourse(string name, AudioType type, bool isLoop = false, Action<AudioSource> onFinished = null)
    {
        AudioClip audioClip = Resources.Load(GlobalResourcesPath.Audio + name) as AudioClip;
        if (audioClip == null) { return null; }

        return Play(audioClip, type, isLoop, onFinished);
    }

    /// <summary>
    /// 播放聲音. 內部實作請由內部獨自呼叫.
    /// </summary>
    private static AudioSource Play(AudioClip audioClip, AudioType type, bool isLoop = false, Action<AudioSource> onFinished = null)
    {
        GameObject audioGameObject = FindAudioObj(type);
        AudioSource audioSource = audioGameObject.GetComponent<AudioSource>();
        audioSource.name = type + "-" + audioClip.name;
        
        audioSource.clip = audioClip;
        audioSource.loop = isLoop;

        AudioObject audioObject = audioGameObject.GetComponent<AudioObject>();
        // Each channel has one AudioObject, so this replaces any callback left by the previous
        // clip on the same channel.
        audioObject.OnFinished = onFinished;

        if (type == AudioType.Audio)
        {
            // With the setting off, the clip and loop flag are still assigned, but nothing plays
            // and no finish timer is started.
            if (!UserRecordInfo.Audio) return audioSource;
        }
        else if (type == AudioType.AudioEffect)
        {
            if (!UserRecordInfo.AudioEffect) return audioSource;
        }
        
        audioSource.Play();
        // StartPlay runs after Play, so the finish timers count from the moment playback starts.
        audioObject.StartPlay();

        return audioSource;
    }

    #region 停止

    /// <summary>
    /// 將場景中所有音樂淡出
    /// </summary>
    public static void FadeOutAll()
    {
        AudioSource[] list = MonoBehaviour.FindObjectsOfType<AudioSource>();

        foreach (AudioSource src in list)
        {
            // Copying the loop variable gives each fade callback its own source to stop.
            AudioSource source = src;
            if (source != null && source.clip != null) 
            {
                // The volume fades to zero over half a second, and then the source is stopped.
                TweenVolume.Begin(source.gameObject, 0.5f, 0).AddOnFinished(()=> source.Stop());
            }
        }
    }

    /// <summary>
    /// 停止音樂
    /// </summary>
    public static void StopAudio()
    {
        AudioSource audioSource = FindAudioObj(AudioType.Audio).GetComponent<AudioSource>();
        audioSource.Stop();
    }
    /// <summary>
    /// 停止音效
    /// </summary>
    public static void StopAudioEffect()
    {
        AudioSource audioSource = FindAudioObj(AudioType.AudioEffect).GetComponent<AudioSource>();
        audioSource.Stop();
    }

    /// <summary>
    /// 停止音樂,音效
    /// </summary>
    public static void StopAll(bool includeBGM = false) 
    {   
        if(includeBGM) StopAudio();
        
        StopAudioEffect();
    }
    #endregion

    private static GameObject FindAudioObj(AudioType type)
    {
        // The controller is looked up in the scene on first use if nothing has assigned it yet.
        if (audioController == null) audioController = MonoBehaviour.FindObjectOfType<AudioController>();

        switch (type)
        {
            case AudioType.Audio:
                return audioController.audioPlayer;
            case AudioType.AudioEffect:
                return audioController.audioEffectPlayer;
            default:
                return null;
        }
    }
}
