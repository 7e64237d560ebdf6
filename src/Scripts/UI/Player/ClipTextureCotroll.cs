/*
 * Shows this object and puts the given image into its texture widget.
 */
using UnityEngine;

/// <summary>
/// 裁切玩家照片: 顯示選取的圖片
/// </summary>
public class ClipTextureCotroll : MonoBehaviour
{
    public UITexture texture;

    public void Init(Texture2D image)
    {
        gameObject.SetActive(true);
        texture.mainTexture = image;
    }
}
