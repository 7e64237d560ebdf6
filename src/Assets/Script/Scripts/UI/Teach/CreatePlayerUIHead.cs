/*
 * Guide head for player creation. Releasing its links destroys them first and then runs the
 * callback given to Init, if any.
 */
using UnityEngine;
using System;

public class CreatePlayerUIHead : BeginnerGuideHead
{
    //釋放列表動作
    private Action onFinishEvent;

    //初始化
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
