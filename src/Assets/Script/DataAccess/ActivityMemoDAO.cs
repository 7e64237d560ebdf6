/// <summary>
/// 活動備忘靜態資料
/// </summary>
public class ActivityMemoDAO : IDAO
{
    private ActivityMemoList memoList;

    public ActivityMemoDAO()
    {
        // Starts empty so the field is non-null before LoadData runs.
        memoList = new ActivityMemoList();
    }

    public void LoadData()
    {
        // Replaced wholesale by the table fetched under "activity_memo".
        memoList = DAOStaticService.Get<ActivityMemoList>("activity_memo");
    }
}
