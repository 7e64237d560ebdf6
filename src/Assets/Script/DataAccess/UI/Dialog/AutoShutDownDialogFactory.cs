/*
 * Creates the auto-shut-down dialog with a given title and content, and hands the optional finish
 * callback to the dialog's destroy event.
 */
using System;
using UnityEngine;

public class AutoShutDownDialogFactory : AbstractDialogFactory
{
    private string DialogName = "AutoShutDownDialog";

    private string Content;
    private string Title;

    private AutoShutDownDialog Dialog;

    private Action OnFinish;

    public AutoShutDownDialogFactory(string title,string content,Action onfinish=null)
    {
        Content = content;
        Title = title;
        OnFinish = onfinish;
    }

    ~AutoShutDownDialogFactory()
    {
        Dialog = null;
        OnFinish = null;
    }

    public override void LoadPrefab()
    {
        string path = GlobalResourcesPath.DialogPrefab + DialogName;

        // If the loaded asset is missing or is not a GameObject, obj is null and the GetComponent
        // call below throws.
        GameObject obj = UnityEngine.Object.Instantiate(Resources.Load(path)) as GameObject;
        Dialog = obj.GetComponent<AutoShutDownDialog>();
    }

    public override void SetStrategy()
    {
        AddStrategy(new SetString(Dialog.Title, Title));
        AddStrategy(new SetString(Dialog.Content, Content));
    }

    public override void RegisterEvent()
    {
        // A null OnFinish leaves the event unchanged, since combining a delegate with null adds
        // nothing.
        Dialog.OnDestroyEvent += OnFinish;
    }
}
