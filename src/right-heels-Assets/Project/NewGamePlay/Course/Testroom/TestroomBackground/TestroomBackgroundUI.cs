/*
 * Loads the asset bundle of the given name and shows its Background texture in the Background
 * widget.
 */
using UnityEngine;

/// <summary>
/// 試衣間背景: 目前主題的試衣間背景圖
/// </summary>
public class TestroomBackgroundUI : MonoBehaviour
{
    public UITexture Background;

    public void SetBackground(string name)
    {
        AssetBundleService.Load(name,
        (assets) =>
        {
            Background.mainTexture = assets.Background;
        });
    }
}
