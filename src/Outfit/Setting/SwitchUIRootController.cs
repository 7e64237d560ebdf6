/*
 * Keeps one child UI root active: on Awake and on each SwitchUIRoot call it hides the current
 * root, if there is one, and activates the child named HomePage.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Assets.Script;

public class SwitchUIRootController : MonoBehaviour
{
    //  the UI that now is working
    private GameObject CurrentUIRoot;

    private void Awake()
    {
        SwitchUIRoot();
    }

    public void SwitchUIRoot()
    {
        if (CurrentUIRoot != null)
        {
            SetUIRootActive(false);
        }

        CurrentUIRoot = transform.FindChild("HomePage").gameObject;
        SetUIRootActive(true);
    }

    public void SetUIRootActive(bool show)
    {
        // Needs SwitchUIRoot to have run first, because CurrentUIRoot starts out null.
        CurrentUIRoot.SetActive(show);
    }

}
