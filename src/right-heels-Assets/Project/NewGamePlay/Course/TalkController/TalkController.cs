/*
 * Base class for talk scenes, holding the dialog, name, character, background and selector UIs.
 * Start subscribes to the dialog's talking-state changes, and a Stop state calls
 * ExitLevelProcedural. ExcecuteCommand has the callback shape that TalkContentController expects.
 * For each line it wraps that controller and this scene in a CommanderController, asks the
 * subclass's CommandProduce for an invoker, and runs all of its commands.
 */
using UnityEngine;

public abstract class TalkController : MonoBehaviour
{
    public TalkDialogUI TextDialog;
    public CharacterNameUI TextCharacterName;
    public CharacterControllerUI CharacterController;
    public ChapterBackground Background;
    public SelectorUI Selector;
    public ITalkContentDAO TalkContentDAO;

    public TalkContentController TalkContentController;

    protected virtual void Awake()
    {
        if ((this.TextDialog == null)
            || (this.TextCharacterName == null)
            || (this.CharacterController == null)
            || (this.Background == null)
            || (this.Selector == null))
            return;
    }

    protected virtual void Start()
    {
        // Start assumes TextDialog is assigned. The subscription is undone in OnDestroy.
        this.TextDialog.OnTalkingStateChanged += new OnTalkingStateChangedDelegate(this.OnTalkingStateChangedEvent);
    }

    protected abstract void ExitLevelProcedural();

    protected abstract void Exit();

    /// <summary>
    /// 產生執行命令
    /// </summary>
    /// <param name="controller"></param>
    /// <param name="content"></param>
    /// <returns></returns>
    protected abstract CommandInvoker CommandProduce(CommanderController controller, TalkContent content);

    private void OnDestroy()
    {
        if (this.TextDialog != null)
        {
            // Removing a newly built delegate for the same method detaches the handler added in
            // Start, since delegates compare by target and method.
            this.TextDialog.OnTalkingStateChanged -= new OnTalkingStateChangedDelegate(this.OnTalkingStateChangedEvent);
        }

        this.TextDialog = null;
        this.TextCharacterName = null;
        this.CharacterController = null;
        this.Background = null;
        this.TalkContentDAO = null;
        this.TalkContentController = null;

        // Releases assets that are no longer referenced once this scene's references are cleared.
        Resources.UnloadUnusedAssets();
    }

    protected void ExcecuteCommand(TalkContentController controller, TalkContent content)
    {
        CommanderController commandController = new CommanderController(controller, this);
        CommandInvoker invoker = CommandProduce(commandController, content);
        invoker.ExcecuteAll();
    }

    private void OnTalkingStateChangedEvent(TalkingState state)
    {
        switch (state)
        {
            case TalkingState.Read:
                break;
            case TalkingState.Pause:
                break;
            case TalkingState.Wait:
                break;
            // Stop is the only state that acts; the other cases are empty.
            case TalkingState.Stop:
                this.ExitLevelProcedural();
                break;
            case TalkingState.Skip:
                break;
            default:
                break;
        }
    }
}
