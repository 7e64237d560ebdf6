/*
 * One marquee text item: Launch tweens it from its local position to a target at a fixed speed,
 * keeping launching true until the tween finishes, then calls onOver with itself.
 */
using System;
using UnityEngine;

/// <summary>
/// 跑馬燈的一則文字: 發射後移動到目標位置, 到達後通知
/// </summary>
public class MarqueeText : MonoBehaviour
{
    public UILabel label;
    public float speed = 100f;

    public bool launching { get; private set; }

    public string Text
    {
        get { return label.text; }
        set { label.text = value; }
    }

    public float Width
    {
        get { return label.width; }
    }

    public void Launch(Vector3 target, Action<MarqueeText> onOver)
    {
        launching = true;
        // Travel time is distance over speed; e.g. 500 units at speed 100 take 5 seconds.
        float duration = Vector3.Distance(transform.localPosition, target) / speed;
        TweenPosition.Begin(gameObject, duration, target).SetOnFinished(delegate
        {
            launching = false;
            onOver(this);
        });
    }
}
