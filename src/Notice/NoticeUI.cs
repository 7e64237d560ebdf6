/*
 * Mascot button that hands clicks to NoticeController, passing ClickExit as its callback, which
 * does nothing.
 */
using UnityEngine;

public class NoticeUI : MonoBehaviour
{

    private NoticeController UIController;
    public UISprite mascotUI;

    private void Awake()
    {
        UIController = new NoticeController(this);
    }

    private void OnDestroy()
    {
        UIController = null;
        this.mascotUI = null;
    }

    public void ClickMascotUIEvent()
    {
        UIController.ClickEvent(ClickExit);
    }

    private void ClickExit()
    {
    }
}
