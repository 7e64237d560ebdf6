/*
 * Shows one mail that carries an attached item. The setters fill the icon and labels, and
 * ClickItem sends a receive request built from the mail and item stored by SetData.
 */
using UnityEngine;
using System;

public class AttachmentMailDisplayer : MonoBehaviour
{
    AttachmentMail AttachmentData;
    Item ItemData;
    public UISprite textureIcon;
    public UILabel Name;
    public UILabel Detail;
    public UILabel Time;
    public UILabel SenderName;

    /// <summary>
    /// Must be called before ClickItem, which passes these values to RequestReceiveMailService.
    /// </summary>
    public void SetData(AttachmentMail maildata, Item itemdata)
    {
        AttachmentData = maildata;
        ItemData = itemdata;
    }

    public void SetIcon(string name)
    {
        textureIcon.spriteName = name;
    }

    public void SetName(string name)
    {
        Name.text = name;
    }

    public void SetDetail(string detail)
    {
        Detail.text = detail;
    }

    public void SetTime(DateTime time)
    {
        // Uses DateTime's default format for the current culture.
        Time.text = time.ToString();
    }

    public void SetSenderName(string sendername)
    {
        SenderName.text = "來源：" + sendername;
    }

    public void ClickItem()
    {
        RequestReceiveMailService requestreceivemailservice = new RequestReceiveMailService(AttachmentData, ItemData);
        requestreceivemailservice.ResquestServer();
    }



}
