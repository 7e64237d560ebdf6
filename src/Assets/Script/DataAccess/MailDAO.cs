/*
 * Handles attachment and friend-request mail by passing receive, accept and reject calls to a
 * replaceable state object that starts local. The two Find methods read that state's mail data and
 * return it sorted. SetState installs another state and gives it mail data.
 */
using Assets.Script.DataAccess.DAOState;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class MailDAO : DataProvideBase
{
    MailDAOState daoState;

    public MailDAO()
    {
        daoState = new MailDAOLocalState(this);
    }

    ~MailDAO()
    {
        daoState = null;
    }

    public override void RequestMainData(Action<ProxyDAOBase> onFinished)
    {
        daoState.LoadData(onFinished);
    }

    public void ReceiveMail(Action<bool> onfinish, AttachmentMail mail)
    {
        daoState.ReceiveMail(onfinish, mail);

    }

    public void ReceiveAllMail(Action<int> onFinish, List<int> maillist)
    {
        daoState.ReceiveAllMail(onFinish, maillist);
    }

    public void AcceptJoinFriend(Action<int> onfinish, JoinFriendMail mail)
    {
        daoState.AcceptJoinFriend(onfinish, mail);
    }

    public void RejectJoinFriend(JoinFriendMail mail)
    {
        daoState.RejectJoinFriend(mail);
    }

    public List<AttachmentMail> FindAttachmentMailList()
    {
        List<AttachmentMail> result = new List<AttachmentMail>();
        // When the state has no mail data yet, the result is an empty list rather than null.
        if (daoState.GetMailsData() != null) {

            result = daoState.GetMailsData().attchmentData;
            // Sorting newest first by mailData.Time; ToList builds a new list, so the stored list
            // keeps its own order.
            result = result.OrderByDescending(e => e.mailData.Time).ToList();

        }

        return result;
    }





    public List<JoinFriendMail> FindJoinFriendMailList()
    {
        List<JoinFriendMail> result = new List<JoinFriendMail>();

        if (daoState.GetMailsData() != null) {

            // Same handling as the attachment list: empty when there is no data, otherwise a new
            // list sorted newest first.
            result = daoState.GetMailsData().joinmailData;
            result = result.OrderByDescending(e => e.mailData.Time).ToList();
        }


        return result;
    }


    /// <summary>
    /// Makes the base class's observer registration available to callers outside the class.
    /// </summary>
    public void DAORegistObserver(IObservVisual observer)
    {
        RegistObserver(observer);
    }

    internal void SetState(MailDAOServerState mailDAOServerState, MailProvider maildata)
    {
        daoState = mailDAOServerState;
        // The new state is stored before SetMailsData, so the mail data goes to that state.
        daoState.SetMailsData(maildata);
    }
}
