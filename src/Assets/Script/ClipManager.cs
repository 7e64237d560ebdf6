/*
 * Manages a crop box drawn over an image. The drag and scale buttons ask it whether a new position
 * or size keeps the box inside the image widget, ResetClip restores a centred 200x200 box, and
 * GetClipTexture2D copies the pixels under the box into a new texture. The box position is
 * compared with half the widget size on each side, so the image is treated as centred on the box's
 * local origin.
 */
using UnityEngine;

public class ClipManager : MonoBehaviour 
{
    public UITexture texture;   // 原圖.
    public UISprite sprtie;     // 裁減範圍.
    public ChangeScaleButton btn;

    // 沒有裁減過的reset
    public void ResetClip() 
    {
        sprtie.transform.localPosition = Vector3.zero;
        sprtie.width = 200;
        sprtie.height = 200;
        btn.ResetInitPosition();
    }

    public Texture2D GetClipTexture2D()
    {
        float tw = texture.mainTexture.width;
        float th = texture.mainTexture.height;
        //起始點
        Vector2 startVect2 = new Vector2(sprtie.transform.localPosition.x + tw / 2  - sprtie.width / 2f , sprtie.transform.localPosition.y + th / 2  - sprtie.height / 2f);
        Texture texture2d = texture.mainTexture;
        // GetPixels needs a readable Texture2D, and its rows run from bottom to top, so j +
        // start.y counts rows upward.
        Color[] c = (texture2d as Texture2D).GetPixels();

        Color[] c2 = new Color[sprtie.width * sprtie.height];
        for (int i = 0; i < sprtie.width; i++)
        { 
            for (int j = 0; j < sprtie.height; j++)
            {
                c2[i + j * sprtie.width] = c[i + (int)startVect2.x + (j + (int)startVect2.y) * texture2d.width];
            }
        }

        Texture2D t2d = new Texture2D(sprtie.width, sprtie.height);
        t2d.SetPixels(c2);
        t2d.Apply();
        return t2d;

    }

    // 檢查是否在模式中大小.
    public bool CheckScale(int value) 
    {
        Vector3 center = sprtie.transform.localPosition;
        // Integer half sizes plus value. The minimum check below keeps each half at 90 or more, so
        // the box can never be smaller than 180.
        Vector2 sprSize = new Vector2(sprtie.width / 2 + value, sprtie.height / 2 + value);

        // 右超出範圍.
        if (center.x + sprSize.x > texture.width / 2) return false;

        // 左超出範圍.
        if (center.x - sprSize.x < -texture.width / 2) return false;

        // 上超出範圍.
        if (center.y + sprSize.y > texture.height / 2) return false;

        // 下超出範圍.
        if (center.y - sprSize.y < -texture.height / 2) return false;

        const int minWidth = 90;
        if (sprSize.x < minWidth || sprSize.y < minWidth) return false;

        return true;
    }

    // 檢查是否為模式中的移動.
    public bool CheckMoveX(Vector3 value) 
    {
        Vector3 center = sprtie.transform.localPosition + value;
        Vector2 mouseSprSize = new Vector2(sprtie.width / 2, sprtie.height / 2);

        // 右超出範圍.
        if (center.x + mouseSprSize.x > texture.width / 2) return false;

        // 左超出範圍.
        if (center.x - mouseSprSize.x < -texture.width / 2) return false;

        return true;
    }

    // 檢查是否為模式中的移動.
    public bool CheckMoveY(Vector3 value)
    {
        Vector3 center = sprtie.transform.localPosition + value;
        Vector2 mouseSprSize = new Vector2(sprtie.width / 2, sprtie.height / 2);

        // 上超出範圍.
        if (center.y + mouseSprSize.y > texture.height / 2) return false;

        // 下超出範圍.
        if (center.y - mouseSprSize.y < -texture.height / 2) return false;

        return true;
    }
    
}
