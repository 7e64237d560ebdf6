/*
 * Lets loading-screen code activate a given network loader, set the reading label's text and show
 * or hide the alpha-tweened mask, each by forwarding to the referenced component.
 */
using UnityEngine;


public class SceneLoadingUI : MonoBehaviour
{
    /// <summary>
    /// 网络转圈圈Loader，有网和没网时同时打开
    /// </summary>
    public GameObject LoaderRoot;
    public TweenAlpha Mask;
    public ReadingLabel ReadingLabel;

    public void EnableLoader(DAONetworkLoader obj)
    {
        obj.gameObject.SetActive(true);
    }

    public void SetReadingLabel(string content)
    {
        ReadingLabel.SetContent(content);
    }

    public void SetTweenActive(bool show)
    {
        Mask.gameObject.SetActive(show);
    }
}
