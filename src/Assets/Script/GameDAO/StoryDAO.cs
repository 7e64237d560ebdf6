/*
 * Holds the ordered story list loaded under "story" and lets callers step through it. First, Last,
 * Prev and Next move by list position, not by ID value, so the order of the loaded data sets the
 * story order.
 */
using Assets.Script.DataAccess;
using UnityEngine;

public class StoryDAO : IDAO
{
    private StoryDataList StoryList;

    public StoryDAO()
        : base()
    {
        StoryList = new StoryDataList();
    }

    public StoryDataList AllData
	{ 
		get{ return StoryList;}
		private set{StoryList = value;}
	}

    public void LoadData()
    {
        StoryList = DAOStaticService.Get<StoryDataList>("story");
    }

	/// <summary>
	/// 用ID找劇情內容
	/// </summary>
	/// <param name="storyID">劇情ID</param>
	/// <returns>劇情NULL代表沒找到</returns>
    public StoryData FindStory(int storyID)
    {
        StoryData story = StoryList.alldata.Find(e => e.StoryID == storyID);
        // A missing ID returns a new StoryData instead of null.
        if (story == null)
            return new StoryData();
        return story;
    }

	/// <summary>
	/// 第一個劇情
	/// </summary>
	/// <returns>第一個劇情NULL代表沒找到</returns>
	public StoryData First()
	{
		if(StoryList.alldata.Count < 1)
		{
			return null;
		}
		return StoryList.alldata[0];
	}

	/// <summary>
	/// 前一個劇情
	/// </summary>
	/// <param name="storyID">商店ID目前位置</param>
	/// <returns>前一個劇情NULL代表沒找到 </returns>
	public StoryData Prev(int storyID)
	{
		// Example: with IDs [10, 20, 30], Prev(20) finds index 1, steps to 0 and returns story 10.
		// Prev(10) steps to -1 and returns null.
		int idx = StoryList.alldata.FindIndex(e => e.StoryID == storyID);
		idx--;
		if(idx < 0)
		{
			return null;
		}
		return StoryList.alldata[idx];
	}

	/// <summary>
	/// 下一個劇情內容
	/// </summary>
	/// <param name="storyID">目前劇情ID</param>
	/// <returns>劇情內容NULL代表沒找到</returns>
	public StoryData Next(int storyID)
	{
		int idx = StoryList.alldata.FindIndex(e => e.StoryID == storyID);
		idx++;
		// Example: with IDs [10, 20, 30], Next(20) returns story 30. Next(30) steps to index 3,
		// past the end, and returns null.
		if(idx > StoryList.alldata.Count - 1)
		{
			return null;
		}
		return StoryList.alldata[idx];
	}

	/// <summary>
	/// 最後一個劇情
	/// </summary>
	/// <returns>最後一個劇情</returns>
	public StoryData Last()
	{
		return StoryList.alldata[Mathf.Max(0,StoryList.alldata.Count -1)];
	}

	/// <summary>
	/// 劇情全部集數
	/// </summary>
	/// <returns>劇情全部集數</returns>
	public int TotalStory()
	{
		return StoryList.alldata.Count;
	}

	~StoryDAO()
	{
		StoryList = null;
	}
}
