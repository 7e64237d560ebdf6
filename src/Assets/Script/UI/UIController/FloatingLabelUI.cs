/*
 * Sets the label text, then moves the object 50 units up from its current local position over one
 * second, optionally fading alpha from 1 to 0 over the same second.
 */
using UnityEngine;

/// <summary>
/// 飄浮文字: 顯示後向上飄, 可同時淡出
/// </summary>
public class FloatingLabelUI : MonoBehaviour
{
    public UILabel label;

    public void SetText (string text)
    {
        label.text = text;
    }

    public void StartFloating (bool alpha)
    {
        TweenPosition.Begin (gameObject, 1f, transform.localPosition + new Vector3 (0f, 50f, 0f));
        if (alpha) {
            TweenAlpha fade = UITweener.Begin<TweenAlpha> (gameObject, 1f);
            fade.from = 1f;
            fade.to = 0f;
        }
    }
}
