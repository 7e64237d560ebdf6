/*
 * Builds a large CG from pieces. Clear destroys the old children, AddCGImage adds one child
 * texture per piece, and ScalToScreenSize tweens the root to unit scale over 0.3 seconds before
 * notifying.
 */
using UnityEngine;
using System;

/// <summary>
/// 約會 CG 大圖: 擁有的碎片依位置排入, 放大到螢幕大小
/// </summary>
public class DatingLargeCGUI : MonoBehaviour
{
    public DatingLargeCGUIController controller;

    private void Awake ()
    {
        controller = new DatingLargeCGUIController (this);
    }

    public void Clear ()
    {
        foreach (Transform child in transform) {
            Destroy (child.gameObject);
        }
    }

    public void AddCGImage (string icon, int position)
    {
        // The child is named "CG" plus the position, e.g. "CG3". Here position only affects the
        // name.
        GameObject child = new GameObject ("CG" + position);
        child.transform.parent = transform;
        UITexture image = child.AddComponent<UITexture> ();
        // The texture is assigned when the bundle load calls back, not during this call.
        AssetBundleService.Load (icon, tool => { image.mainTexture = tool.DatingCG; }, false);
    }

    public void ScalToScreenSize (Action onFinished)
    {
        TweenScale.Begin (gameObject, 0.3f, Vector3.one).SetOnFinished (delegate {
            if (onFinished != null) {
                onFinished ();
            }
        });
    }
}
