/// <summary>
/// Tracks a count for one achievement ID; IsReceive is true when isReceive is 1 or more, so 0 gives
/// false and 2 gives true.
/// </summary>
public class AchievementRecordData
{
	public int achievementID;

	public int count;

	public int isReceive;

	public bool IsReceive {
		get
		{
			return this.isReceive >= 1;
		}
	}

	public AchievementRecordData()
	{
	}

	public override string ToString()
	{
		string result = "ToDoListRecordData:" + this.achievementID + "\n";
		result += "count:" + this.count + "\n";
		result += "isReceive:" + this.isReceive + "\n";
		return result;
	}
}
