/*
 * Seen-content record saved as JSON by CheckedDAO: five integer ID lists, all created empty by the
 * constructor so a fresh record can be queried and saved at once.
 */
using System.Collections.Generic;

/// <summary>
/// 玩家已看過的內容(新服裝、CG、月曆、郵件、約會 CG)
/// </summary>
public class CheckedRecord
{
    public List<int> ClothID;
    public List<int> CGChapterID;
    public List<int> CalendarID;
    public List<int> MailID;
    public List<int> DatingCGItemID;

    public CheckedRecord()
    {
        ClothID = new List<int>();
        CGChapterID = new List<int>();
        CalendarID = new List<int>();
        MailID = new List<int>();
        DatingCGItemID = new List<int>();
    }
}
