/*
 * Plays effect auidoID, looping if isLoop is set, once at Start when onStart is set and on each
 * click, but only if the object also has a UIButton.
 */
using UnityEngine;

public class AudioEffectController : MonoBehaviour 
{
    private UIButton button;
    public bool onStart;
    public bool isLoop = false;
    public int auidoID;

    void Awake()
    {
         button = GetComponent<UIButton>();
    }

    void Start()
    {
        if (onStart) PlayAudioEffect();

    }

    void OnClick()
    {
        if (button != null)
        {
             PlayAudioEffect();
        }
    }

    public void PlayAudioEffect()
    {
        AudioPlayer.PlayAudio(auidoID, AudioType.AudioEffect,isLoop);
    }
}
