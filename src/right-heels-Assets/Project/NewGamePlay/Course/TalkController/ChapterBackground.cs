/*
 * Loads the asset bundle named by path and shows its Background texture; a null or empty path
 * leaves the current background unchanged.
 */
using UnityEngine;

/// <summary>
/// 對話場景的背景: 與背景同名的 AssetBundle
/// </summary>
public class ChapterBackground : MonoBehaviour, IChangeSprite
{
    public UITexture BackgroundTexture;

    public void ChangeBackground(string path)
    {
        if (string.IsNullOrEmpty(path))
            return;
        AssetBundleService.Load(path, delegate(AssetBundleTool assets)
        {
            BackgroundTexture.mainTexture = assets.Background;
        }, false);
    }
}
