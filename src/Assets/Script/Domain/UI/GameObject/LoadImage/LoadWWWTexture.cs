/*
 * Downloads an image from a URL in a coroutine and puts it on the UITexture of the same
 * GameObject, calling onFail after logging an error, or onFinish after assigning the texture.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// 從網址讀取圖片，放進自己物件上的UITexture
/// </summary>
[RequireComponent(typeof(UITexture))]
public class LoadWWWTexture : MonoBehaviour
{
    public void LoadImage(string path, Action onFinish = null, Action onFail = null)
    {
        // The coroutine runs on this MonoBehaviour, so it stops if the object is disabled or
        // destroyed before the download ends.
        StartCoroutine(LoadTexture(path, onFinish, onFail));
    }

    private IEnumerator LoadTexture(string path, Action onFinish, Action onFail)
    {
        WWW www = new WWW(path);

        yield return www;

        if (!string.IsNullOrEmpty(www.error))
        {
            Debug.LogWarning(path + " " + www.error);
            if (onFail != null)
            {
                onFail();
            }
            yield break;
        }

        // LoadImageIntoTexture replaces the 4x4 size with the downloaded image's own dimensions.
        Texture2D image = new Texture2D(4, 4, TextureFormat.ARGB32, false);
        www.LoadImageIntoTexture(image);
        GetComponent<UITexture>().mainTexture = image;

        if (onFinish != null)
        {
            onFinish();
        }
    }
}
