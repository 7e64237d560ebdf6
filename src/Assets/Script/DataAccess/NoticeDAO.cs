/*
 * Loads the static_activity_notice table and returns a notice by id.
 */
using System;
using UnityEngine;




public class NoticeDAO : IDAO
{
    public NoticeList noticeList;

    public NoticeDAO()
    {
    }


    public void LoadData()
    {
        noticeList = DAOStaticService.Get<NoticeList>("static_activity_notice");

        // A missing allData resets noticeList before throwing. noticeList stays null until
        // LoadData runs.
        if (noticeList.allData == null)
        {
            noticeList = new NoticeList();
            throw new NullReferenceException("error");

        }
    }


    public Notice FindItem(int noticeID)
    {
        Notice item = noticeList.allData.Find(e => e.noticeID.Equals(noticeID));

        if (item == null)
        {
            return null;
        }

        return item;
    }

  

}
