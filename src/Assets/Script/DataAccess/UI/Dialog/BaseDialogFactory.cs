/*
 * Builds the general dialog: content text, an optional tip line and up to three click callbacks.
 * Each button handler runs its callback if one is set and then destroys the dialog. UIDeform runs
 * inside LoadPrefab, so the layout is chosen before text is set or events are hooked.
 */
using System;
using UnityEngine;

public class BaseDialogFactory : AbstractDialogFactory
{
    private string dialogName = "BaseDialog";

    private string contentText;
    private string tipText;

    private BaseDialog dialog;

    private Action buttonEvent;
    private Action leftEvent;
    private Action rightEvent;

    /// <summary>
    /// tip defaults to empty and all three callbacks are optional; with none given, the dialog
    /// shows the one-button layout and a click only closes it.
    /// </summary>
    public BaseDialogFactory(string content, string tip = "", Action buttonEvent = null, Action leftEvent = null, Action rightEvent = null)
    {
        this.contentText = content;
        this.tipText = tip;

        this.buttonEvent = buttonEvent;
        this.leftEvent = leftEvent;
        this.rightEvent = rightEvent;
    }

    ~BaseDialogFactory()
    {
        dialog = null;
        buttonEvent = null;
    }

    public override void LoadPrefab()
    {
        string path = GlobalResourcesPath.DialogPrefab + dialogName;

        GameObject obj = UnityEngine.Object.Instantiate(Resources.Load(path)) as GameObject;
        dialog = obj.GetComponent<BaseDialog>();

        UIDeform();
    }

    public override void SetStrategy()
    {
        AddStrategy(new SetString(dialog.contentText, contentText));
        // A null tip is shown as an empty string.
        AddStrategy(new SetString(dialog.tipText, (tipText != null) ? tipText : string.Empty));
    }

    public override void RegisterEvent()
    {
        dialog.onButtonClick += OnClickButtonEvent;
        dialog.onLeftClick += OnClickLeftButtonEvent;
        dialog.onRightClick += OnClickRightButtonEvent;
    }

    private void OnClickButtonEvent(BaseDialog dialog)
    {
        if (buttonEvent != null)
        {
            buttonEvent();
        }
        UnityEngine.Object.Destroy(this.dialog.gameObject);
    }

    private void OnClickLeftButtonEvent(BaseDialog dialog)
    {
        if (leftEvent != null)
        {
            leftEvent();
        }
        UnityEngine.Object.Destroy(this.dialog.gameObject);
    }

    private void OnClickRightButtonEvent(BaseDialog dialog)
    {
        if (rightEvent != null)
        {
            rightEvent();
        }
        UnityEngine.Object.Destroy(this.dialog.gameObject);
    }

    /// <summary>
    /// Only rightEvent picks the layout: when it is null the one-button root is shown, otherwise
    /// the two-button root, and leftEvent plays no part. A non-empty tip moves the content up by 20
    /// units, so ContentPosition (0, 50, 0) becomes (0, 70, 0).
    /// </summary>
    public void UIDeform()
    {
        float chageY = 20.0f;
        bool trigger = (rightEvent == null) ? true : false;

        if (!String.IsNullOrEmpty(tipText))
        {
            Debug.Log("1" + tipText);

            Vector3 conPos = dialog.ContentPosition;
            dialog.ContentPosition = new Vector3(conPos.x, conPos.y + chageY, conPos.z);
        }

        dialog.oneButtonRoot.SetActive(trigger);
        dialog.twoButtonRoot.SetActive(!trigger);
    }
}
