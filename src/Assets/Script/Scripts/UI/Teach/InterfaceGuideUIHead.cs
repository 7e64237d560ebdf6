/*
 * Guide head for the interface tour. Releasing its links destroys them first, then runs the
 * callback given to Init.
 */
using UnityEngine;
using System;

public class InterfaceGuideUIHead : BeginnerGuideHead
{
    private Action onFinishEvent;

    public void Init(Action onFinish)
    {
        onFinishEvent = onFinish;
    }

    public override void ReleaseLinkListProduce()
    {
        base.ReleaseLinkListProduce();

        if (onFinishEvent != null)
            onFinishEvent();
    }
}
