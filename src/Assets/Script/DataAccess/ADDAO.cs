/*
 * Holds the ad table fetched under "ad" and gates the ad button with a per-player time stored in
 * PlayerPrefs. IsEnableADButton needs an enabled ad and a reached time, and SaveEnableDateTime
 * moves that time to the next midnight after an ad is watched.
 */
using System;
using UnityEngine;

/// <summary>
/// 廣告靜態資料, 並記錄玩家下次可看廣告的時間
/// </summary>
public class ADDAO : IDAO
{
    private ADJson adList;

    public ADDAO()
    {
        adList = new ADJson();
    }

    public void LoadData()
    {
        adList = DAOStaticService.Get<ADJson>("ad");
    }

    private string EnableTimeKey
    {
        // Keyed by player ID, so each player on the device has a separate time.
        get { return "ADEnableDateTime_" + UserRecordInfo.player.Playerid; }
    }

    /// <summary>
    /// 有開啟的廣告且已到可看時間
    /// </summary>
    public bool IsEnableADButton()
    {
        if (adList.allData.Find(e => e.enable == 1) == null)
        {
            return false;
        }

        DateTime enableTime;
        if (!DateTime.TryParse(PlayerPrefs.GetString(EnableTimeKey), out enableTime))
        {
            // No stored time, or one that fails to parse, counts as never watched, so the button
            // shows.
            return true;
        }
        return DateTime.Now >= enableTime;
    }

    /// <summary>
    /// 開啟中的廣告
    /// </summary>
    public ADData FindEnableAD()
    {
        return adList.allData.Find(e => e.enable == 1);
    }

    /// <summary>
    /// 看過廣告, 隔天才再開啟
    /// </summary>
    public void SaveEnableDateTime()
    {
        // Example: watching at 15:00 stores 00:00 of the next day, so the button returns at
        // midnight, not 24 hours later.
        PlayerPrefs.SetString(EnableTimeKey, DateTime.Today.AddDays(1).ToString());
        PlayerPrefs.Save();
    }
}
