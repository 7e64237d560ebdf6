/*
 * Drives an animated on/off setting whose state change is split across animation events. OnClick
 * only starts the open or close animation. OnChange, called from the animation, swaps the
 * background sprite and flips the stored status. AnimationOnFinish then writes that status into
 * UserRecordInfo for the channel chosen by audioType. Init sets the starting pose and sprite
 * without animating.
 */
using UnityEngine;
using Assets.Script;

public class SettingAnimator : MonoBehaviour
{
    private bool status;
    public string openSprite;
    public string closeSprite;

    public UISprite settingBackground;
    public Animator animator;
    public AudioType audioType;

    public void Init(bool status)
    {
        if (status)
        {
            animator.Play("OpenStatus");
            settingBackground.spriteName = openSprite;
        }
        else
        {
            animator.Play("CloseStatus");
            settingBackground.spriteName = closeSprite;
        }
        this.status = status;
    }

    /// <summary>
    /// Status is not changed here; it flips only when the animation calls OnChange, so a second
    /// click before that event replays the same animation.
    /// </summary>
    public void OnClick()
    {
        if (status)
        {
            animator.Play("CloseSetting");
        }
        else
        {
            animator.Play("OpenSetting");
        }
    }


    #region For Change Animation Parameter
    public void OnChange()
    {
        if (status)
        {
            settingBackground.spriteName = closeSprite;
        }
        else
        {
            settingBackground.spriteName = openSprite;
        }
        status = !status;
    }
    #endregion


    #region For Change Animation Parameter
    public void AnimationOnFinish()
    {
        int _status = status ? 1 : 0;
        // For Audio the scene BGM is restarted after the flag is saved; AudioEffect only stores
        // the flag.
        switch (audioType)
        {
            case AudioType.Audio:
                UserRecordInfo.Audio = (_status == 1) ? true : false;
                AudioPlayer.PlaySceneBGM();
                break;
            case AudioType.AudioEffect:
                UserRecordInfo.AudioEffect = (_status == 1) ? true : false;
                break;

        }
    }
    #endregion
}
