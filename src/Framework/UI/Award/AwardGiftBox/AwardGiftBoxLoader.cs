/*
 * Shows rewards through a clickable gift box. StartRewardAnimation activates the box and stores
 * the finish callback. Clicking the box opens it, and when the box's fade-out ends the rewards go
 * to GiftBoxOpenedService, whose confirm event runs that callback.
 */
using System;
using Assets.Script.DataAccess;
using UnityEngine;

public class AwardGiftBoxLoader : AbstractAwardLoader
{
    public GiftBoxController giftBoxController;
    private Action onAwardShowFinished;

    private void Start()
    {
    }

    private void OnDestory()
    {
        onAwardShowFinished = null;
        giftBoxController = null;
    }

    public override void StartRewardAnimation(Action onAwardShowFinished)
    {
        giftBoxController.gameObject.SetActive(true);
        this.onAwardShowFinished = onAwardShowFinished;
    }

    public void OnMaskHit()
    {
    }

    public void OnGiftBoxClicked()
    {
        // The lambda holds back CreateRewards until GiftBoxController reports that its fade-out is
        // done.
        giftBoxController.OpenBox(() => CreateRewards());
    }
    


    public void OnGiftDialgConfirmEvent()
    {
        if (onAwardShowFinished != null)
            onAwardShowFinished();
    }

    private void CreateRewards()
    {
        // With no reward data the box still opens, but no dialog appears and the finish callback
        // is not run.
        if (rewards == null)
            return;

        GiftBoxOpenedService service = new GiftBoxOpenedService(rewards, OnGiftDialgConfirmEvent);
        service.OpenGiftBox();
    }
}
