/*
 * Fills a terms view with the texts of message patterns 2001 and 2002 joined together. Agree
 * clicks go to AgreeEvent, while cancel destroys the view.
 */
using UnityEngine;
using System;
using PL;

public class TreatyUIController 
{
    //使用者條款顯示
    private TreatyUI TreatyUI;

    public System.Action AgreeEvent;

    //初始化條款條文
    public TreatyUIController(TreatyUI displayer)
    {
        // A null displayer leaves TreatyUI unset, so later calls need a non-null one.
        if (displayer == null)
        {
            return;
        }

        this.TreatyUI = displayer;
    }

    public void AddTextList()
    {
        StaticMessagePatternDAO dao = DAOFactory.GetDAO(DAOType.MessagePattern) as StaticMessagePatternDAO;
        string pet_care = dao.FindMessagePattern(2001);
        string account_care = dao.FindMessagePattern(2002);

        // The fallback appears only when both texts are empty; a single missing text still shows
        // the other alone.
        if (string.IsNullOrEmpty(pet_care) && string.IsNullOrEmpty(account_care))
        {
            TreatyUI.label.text = "無資料";
            return;
        }

        TreatyUI.label.text = pet_care + account_care;

    }

    //當點選同意
    public void OnClickAgree()
    {
        if (AgreeEvent != null)
            AgreeEvent();
    }

    //當點選取消
    public void OnClickCancel()
    {
        //關閉自己
        GameObject.Destroy(TreatyUI.gameObject);
    }
}
