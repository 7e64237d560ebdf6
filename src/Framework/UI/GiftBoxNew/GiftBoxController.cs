/*
 * Opens the gift box. OpenBox stores the caller's callback and starts GiftBoxNewUI with
 * OnFadeOutFinish. That method runs the callback and then deactivates this box object.
 */
using System;
using UnityEngine;

public class GiftBoxController : MonoBehaviour
{
    private Action onGiftBoxFinished;
    public GiftBoxNewUI giftBoxNewUI;

    public void OpenBox(Action onOpenBoxFinished)
    {
        onGiftBoxFinished = onOpenBoxFinished;
        giftBoxNewUI.Init(OnFadeOutFinish);
    }

    public void FadeOutGiftBox()
    {
        
    }


    private void OnFadeOutFinish()
    {
        if (onGiftBoxFinished != null)
            onGiftBoxFinished();
        // Deactivates the box after the callback, so the callback runs while the box is still
        // active.
        this.gameObject.SetActive(false);
    }
}
