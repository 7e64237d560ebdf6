/*
 * Runs one opened-gift panel. SetAwardData loads a reward into its AwardUI and shows it.
 * OnClickClose runs onFinished and destroys the panel, but only after a one-second delay started
 * in Awake.
 */
using Assets.Script.DataAccess;
using UnityEngine;
using System;

public class OpenGiftBoxAnimationEvent : MonoBehaviour
{
    private bool isCanClose;
    public Action onFinished;
    public AwardUI award;

    void Awake()
    {
        // Invoke finds the method by name, so OpenCloseEvent must keep this exact name.
        Invoke("OpenCloseEvent", 1.0f);
    }

    public void SetAwardData(Assets.Script.DataAccess.Reward reward)
    {
        award.AwardController.SetAward(reward);
        award.AwardController.ShowAward();
    }

    public void OnClickClose()
    {
        // Clicks in the first second after Awake are ignored.
        if (!isCanClose)
            return;

        if (onFinished != null)
            onFinished();
        // onFinished runs before Destroy, so the next panel is created while this one still exists
        // for the rest of the frame.
        Destroy(gameObject);
    }

    private void OpenCloseEvent()
    {
        isCanClose = true;
    }
}
