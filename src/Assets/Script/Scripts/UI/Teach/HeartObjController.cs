/*
 * Drives one heart's tweens. An entry tween moves and scales it toward a target after a short
 * random delay. A collect tween is armed by InitGetHeartAnimation and started by GetHeartEvent,
 * and when it ends it hands the heart to the caller's callback.
 */
using UnityEngine;
using PL;
using System;

public class HeartObjController : MonoBehaviour
{
    public TweenPosition tweenPosition2;

    public TweenPosition tweenPosition;

    public TweenScale tweenScale;

    //初始化開始愛心動畫
    public void InitStartHeartAnimation(Vector3 target, Vector3 orgScale)
    {
        // randbit(1, 6) gives 1 to 5, so the delay runs from 0.01 to 0.05 and the duration from
        // 0.11 to 0.15.
        float vecChageTime = 0.01f * randbit(1, 6);
        float start = 0f + vecChageTime;
        float end = 0.1f + vecChageTime;

        tweenPosition.to = target;
        tweenPosition.delay = start;
        tweenPosition.duration = end;
        tweenScale.delay = start;
        tweenScale.duration = end;
        tweenScale.from = orgScale;
        tweenScale.to = Vector3.one;
        // The collect tween starts where the entry tween ends.
        tweenPosition2.from = target;
        tweenPosition.enabled = true;
        tweenScale.enabled = true;
    }

    //初始化吃愛心動畫
    public void InitGetHeartAnimation(Action<HeartObjController> onFinish)
    {
        tweenPosition2.from = transform.localPosition;
        tweenPosition2.AddOnFinished(() =>
        {
            if (onFinish != null)
                onFinish(this);
        });
    }

    public void GetHeartEvent()
    {
        tweenPosition2.enabled = true;
    }

    //取得亂數
    public int randbit(int minvaule, int maxvaule)
    {
        System.Random rd = new System.Random(Guid.NewGuid().GetHashCode());
        int R = rd.Next(minvaule, maxvaule);

        return R;
    }
}
