/*
 * Plays a phone-call conversation on the home screen. Awake loads one of four scripts at random
 * and wires the talk content controller to the text dialog, and Start plays it. On exit the dialog
 * is hidden and root is destroyed.
 */
using UnityEngine;

public class HomePhoneCallsTalkController : TalkController
{
    public GameObject root;
    public GameObject OnFinishRoot;

    protected override void Awake()
    {
        base.Awake();

        TalkContentDAO = new TalkContentDAO();

        // Integer Random.Range excludes the maximum, so phone1 through phone4 are chosen.
        int resourcesID = Random.Range(1, 5);
        TalkContentDAO.LoadData("phone"+ resourcesID);

        TalkContentController = new TalkContentController(TalkContentDAO, ExcecuteCommand);

        TextDialog.InitComponent(TalkContentController);
        TalkContentController.TextDialogController = TextDialog.DialogController;
    }

    protected override void Start()
    {
        base.Start();
        TalkContentController.StartPlay();
    }

    protected override void ExitLevelProcedural()
    {
        TextDialog.transform.parent.gameObject.SetActive(false);
         Exit();
    }

    protected override CommandInvoker CommandProduce(CommanderController commandController, TalkContent content)
    {
        CommandInvoker cInvoker = commandController.CommandProduce(content);
        
        return cInvoker;
    }

    protected override void Exit()
    {  
        Destroy(root);
    }

    private void LoadScene(string name)
    {
        // The back button leaves this scene by loading TownPage by name.
        Application.LoadLevel(name);
    }

    public void OnBackEvent()
    {
        LoadScene("TownPage");
    }
}
