/*
 * Builds a TreatyUIController in Awake and forwards the agree and cancel clicks to it; agreeing
 * destroys this object through the controller's AgreeEvent.
 */
using UnityEngine;

//使用者條款UI
public class TreatyUI : MonoBehaviour
{
    public UILabel label;

    private TreatyUIController controller;

    private void Awake()
    {
        controller = new TreatyUIController(this);
        //同意後關閉條款
        controller.AgreeEvent = () => Destroy(gameObject);
        // Runs after AgreeEvent is set, filling the terms text at startup.
        controller.AddTextList();
    }

    public void OnClickAgree()
    {
        controller.OnClickAgree();
    }

    public void OnClickCancel()
    {
        controller.OnClickCancel();
    }
}
