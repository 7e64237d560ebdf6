/*
 * A button switch for one audio channel. Init shows the saved state, and each click flips the
 * state, swaps the button's normal sprite to the on or off image, and saves the new value to
 * UserRecordInfo.
 */
using UnityEngine;
using Assets.Script;

public class SettingAudioController : MonoBehaviour
{
    private bool status;

    public UISprite imageOn;
    public UISprite imageOff;
    public UIButton button;

    public AudioType audioType;

    public void Init(bool status)
    {
        if (status)
        {
            SetImageBackground(imageOn);
        }
        else
        {
            SetImageBackground(imageOff);
        }
        this.status = status;
    }

    public void OnClickSwitch()
    {
        // The status is flipped first, so the sprite and the saved setting both reflect the new
        // value.
        status = !status;
        if (status)
        {
            SetImageBackground(imageOn);
        }
        else
        {
            SetImageBackground(imageOff);
        }
        ChangeSetting();
    }

    private void ChangeSetting()
    {
        int _status = status ? 1 : 0;
        switch (audioType)
        {
            case AudioType.Audio:
                UserRecordInfo.Audio = (_status == 1) ? true : false;
                // Turning music on starts the scene BGM at once; turning it off stops audio
                // playback.
                if (UserRecordInfo.Audio)
                {
                    AudioPlayer.PlaySceneBGM();
                }
                else
                {
                    AudioPlayer.StopAudio();
                }
                break;
            case AudioType.AudioEffect:
                UserRecordInfo.AudioEffect = (_status == 1) ? true : false;
                break;
        }
    }
    /// <summary>
    /// Only the sprite name is copied, so imageOn and imageOff serve as holders of sprite names for
    /// the button's normal state.
    /// </summary>
    private void SetImageBackground(UISprite sprite)
    {
        button.normalSprite = sprite.spriteName;
    }
}
