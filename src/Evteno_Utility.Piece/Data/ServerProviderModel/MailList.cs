/*
 * Models mail data: a Mail header with ID, sender and send time, a friend-request mail adding an
 * icon and last-login text, and an attachment mail adding template type, number, item and title.
 * The containers all start with empty lists. Times are kept as DateTime but exchanged as strings.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 郵件主記錄
/// </summary>
public class Mail
{ 
    public int mailID;
    public int SenderID;
    public string Sender;
    public DateTime Time;

    public Mail(){  }

    //序列化用
    public string time 
    { 
        get { return Time.ToString(); }
        // DateTime.Parse follows the current culture and throws on unreadable text, so a bad time
        // string fails the whole assignment.
        set { Time = DateTime.Parse (value); }
    }
     
  
}

public class MailType
{
    public int typeID;
    public string type;
    public string description;
    public string sender;
    public MailType()
    { }
}


public class JoinFriendMail
{
    public Mail mailData;
    public string Icon;
    public string LastLogin;

    public JoinFriendMail(){}
    public int lastLogin
    {
        set
        {
            string lastlogin = string.Empty;
            // Login age arrives in minutes and uses the same buckets as Friend, rounding down: 59
            // stays in minutes, 90 gives 1 hour, 2880 gives 2 days.
            if (value < 0) value = 0;
            if (value < 60 && value >= 0)
            {
                lastlogin = value.ToString() + "分鐘前登錄";
            }
            else if (value < 1440 && value >= 60)
            {
                lastlogin = (value / 60).ToString() + "小時前登錄";
            }
            else
            {
                lastlogin = (value / 1440).ToString() + "日前登錄";
            }

            this.LastLogin = lastlogin;
        }
    }
}
public class AttachmentMail
{
    public Mail mailData; 
    public int templateType;  
    public int Number;  
    public int Itemid;
    public string Title;
}

public class MailProvider
{
    public List<JoinFriendMail> joinmailData;
    public List<AttachmentMail> attchmentData;

    public  MailProvider()
    {
        joinmailData = new List<JoinFriendMail>();
        attchmentData = new List<AttachmentMail>(); 
    }
    ~MailProvider()
    {
        joinmailData = null;
        attchmentData = null; 
    }
}

public class MailTypeList
{
    public List<MailType> allData;
    public MailTypeList()
    {
        allData = new List<MailType>();
    }
    ~MailTypeList()
    {
        allData = null;
    }
}
