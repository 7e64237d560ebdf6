/*
 * Drives the mailbox panel, which has two tabs: attachment mail and friend-join mail. Each tab
 * click records which kind to build and starts CreateMailProcedual. That coroutine clears the
 * grid, builds one displayer per mail, has the matching controller fill them, then waits for
 * OnFinishState before resetting the scroll position. Opening the friend tab also marks its mails
 * as checked and notifies the mail DAO's observers.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Assets.Script.DataAccess.DataStruct;
using Assets.Script.Application.Controller.Mail;

public class MailUIController : MonoBehaviour
{

    //屬性
    public MailDAO MailDAO { get; set; }
    /// <summary>
    /// This is set through the controllers' completion callbacks, and CreateMailProcedual polls it
    /// each frame.
    /// </summary>
    public bool OnFinishState { get; set; } //每種郵件都創建完成

    private CreateMailType CreateType;

    //物件
    public MailUI mailUI;
    public ButtonSwitchManager buttonManager;

    void Awake()
    {
        // The DAO is fetched and the tab buttons are hooked in Awake, so both are ready before any
        // click.
        MailDAO = DAOFactory.GetProxyDAO(ProxyDAOType.Mail) as MailDAO;
        RegisterButtonEvent();
    }

    void Start()
    {
        buttonManager.Init(0);
    }

    public IEnumerator CreateMailProcedual()
    {
        DestroyAllObj();
        CreateItem();
        // Both controllers call their callback before returning, so the flag is already true here
        // and the loop exits without waiting a frame.
        while (!OnFinishState)
        {
            yield return new WaitForEndOfFrame();
        }
        mailUI.ResetPosition();
    }

    public void ClickAllReceive()
    {
        IReceiveMailFactory factory = new ResquestReceiveAllMailService(MailDAO.FindAttachmentMailList());
        factory.ResquestServer();
    }

    private void CreateItem()
    {

        switch (CreateType)
        {
            case CreateMailType.Mail:
                CreateAttachmentMail();
                // This runs after CreateAttachmentMail has called the count-based overload, so it
                // is the last call to touch the all-receive control.
                mailUI.SetAllReceiveActive(true);
                break;

            case CreateMailType.JoinFriend:
                CreateJoinFriendMail();
                mailUI.SetAllReceiveActive(false);
                break;
        }
    }

    private void CreateAttachmentMail()
    {
        List<AttachmentMail> mailList = MailDAO.FindAttachmentMailList();
        CreateAttachmentMailService creator = new CreateAttachmentMailService(mailUI.ScrollView, mailUI.Grid);
        // The service builds one displayer per mail inside the scroll view's grid, so the
        // displayer list and the mail list match in length.
        List<AttachmentMailDisplayer> mailDisplayerList = creator.CreateItem(mailList.Count);
        AttachmentMailController attachmentMail = new AttachmentMailController(mailDisplayerList);
        attachmentMail.SetUIDispalyer(mailList, delegate (bool success) { OnFinishState = success; });
        mailUI.SetAllReceiveActive(mailDisplayerList.Count);

    }

    private void CreateJoinFriendMail()
    {
        List<JoinFriendMail> mailList = MailDAO.FindJoinFriendMailList();
        CreateJoinFriendService joinCreator = new CreateJoinFriendService(mailUI.ScrollView, mailUI.Grid);
        List<JoinFriendDisplayer> joinDisplayerList = joinCreator.CreateItem(mailList.Count);
        JoinFriendMailController joinFriendMail = new JoinFriendMailController(joinDisplayerList);
        joinFriendMail.SetUIDispalyer(mailList, delegate (bool success) { OnFinishState = success; });
    }

    private void DestroyAllObj()
    {
        // Unity defers Destroy to the end of the frame, so childCount and the child indexes stay
        // stable while this loop walks them.
        for (int i = 0; i < mailUI.Grid.transform.childCount; i++)
        {
            Destroy(mailUI.Grid.transform.GetChild(i).gameObject);
        }
    }

    private void RegisterButtonEvent()
    {
        buttonManager.buttonList[0].onClickEvent += delegate (ButtonSwitchUI buttonUI)
        {
            CreateType = CreateMailType.Mail;
            StartCoroutine(CreateMailProcedual());
        };
        buttonManager.buttonList[1].onClickEvent += delegate (ButtonSwitchUI buttonUI)
        {
            CreateType = CreateMailType.JoinFriend;
            // Each friend mail is marked as checked before the rebuild, and observers are notified
            // once afterwards.
            NotifyChecker(); //開啟就移除Checker
            StartCoroutine(CreateMailProcedual());
        };
    }

    private void NotifyChecker()
    {
        CheckedDAO checkDAO = DAOFactory.GetDAO(DAOType.Checked) as CheckedDAO;
        List<JoinFriendMail> mailList = MailDAO.FindJoinFriendMailList();
        foreach (JoinFriendMail joinFriendMail in mailList)
        {
            checkDAO.CheckJoinFriendMail(joinFriendMail);
        }
        MailDAO.NotifyObservers();
    }
}
