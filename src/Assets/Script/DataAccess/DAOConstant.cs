/// <summary>
/// 靜態資料常數
/// </summary>
public class DAOConstant
{
    /// <summary>
    /// 資料欄位沒有內容
    /// </summary>
    public const string ITEM_NULL = "null";
}
