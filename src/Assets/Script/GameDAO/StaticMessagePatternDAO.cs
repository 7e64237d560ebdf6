/*
 * Loads message patterns under "static_message_pattern" and maps a message ID to its text.
 * LoadData must run first, because the constructor leaves the list null.
 */
using Assets.Script.DataAccess;
using UnityEngine;

public class StaticMessagePatternDAO : IDAO
{
    MessagePatternList messageList;

    public StaticMessagePatternDAO()
        : base()
    {
    }

    public void LoadData()
    {
        messageList = DAOStaticService.Get<MessagePatternList>("static_message_pattern");
    }

    /// <summary>
    /// 根據訊息ID找失回對應字串
    /// </summary>
    /// <param name="id">訊息ID</param>
    /// <returns>訊息內容</returns>
    public string FindMessagePattern(int id)
    {
        MessagePatternData data = messageList.allData.Find(e => e.id == id);
        // A missing ID returns string.Empty, not null.
        return data != null? data.pattern : string.Empty;
        
    }
}
