/*
 * Times a callback for the clip on this object's AudioSource. StartPlay, called once playback has
 * begun, runs OnFinished after one clip length, or again after every clip length while the source
 * loops.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class AudioObject : MonoBehaviour 
{
    private AudioSource audioSource;

    public Action<AudioSource> OnFinished;

    void OnDestroy()
    {
        CancelInvoke("OnPlayFinishedEvent");
        OnFinished = null;

        Resources.UnloadUnusedAssets();
    }

    public void StartPlay()
    {
        audioSource = GetComponent<AudioSource>();
        float audioLength = audioSource.clip.length;
        // Both pending timers are cleared first, so calling StartPlay again for a new clip does
        // not leave an earlier schedule running.
        CancelInvoke("OnPlayFinishedEvent");
        CancelInvoke("OnPlayFinishedAndDestroy");
        if (audioSource.loop)
        {
            // For a 3-second looping clip, OnFinished runs at 3 s, 6 s, 9 s and so on, once per
            // pass.
            InvokeRepeating("OnPlayFinishedEvent", audioLength, audioLength);
        }
        else
        {
            Invoke("OnPlayFinishedAndDestroy", audioLength);
        }
    }

    void OnPlayFinishedEvent()
    {
        if (OnFinished != null)
        {
            OnFinished(audioSource);
        }
    }

    /// <summary>
    /// 音樂播放完成時觸發事件
    /// </summary>
    void OnPlayFinishedAndDestroy()
    {
        if (OnFinished != null)
        {
            OnFinished(audioSource);
        }
    }
}
