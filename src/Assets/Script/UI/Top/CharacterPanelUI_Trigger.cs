/*
 * Toggles the panel. If it is active, the handler hides it and shows the enable button; otherwise
 * it shows the panel and the disable button. Either way, one of the two buttons is visible after a
 * click.
 */
using UnityEngine;

public class CharacterPanelUI_Trigger : MonoBehaviour
{

    public UIPanel panelUI;
    public UIButton buttonEnable;
    public UIButton buttonDisable;
    public void OnClickEvent()
    {
        if (panelUI.gameObject.activeSelf)
        {
            NGUITools.SetActive(panelUI.gameObject, false);
            NGUITools.SetActive(buttonEnable.gameObject, true);
            NGUITools.SetActive(buttonDisable.gameObject, false);
        }
        else
        {
            NGUITools.SetActive(panelUI.gameObject, true);
            NGUITools.SetActive(buttonEnable.gameObject, false);
            NGUITools.SetActive(buttonDisable.gameObject, true);
        }
    }
}
