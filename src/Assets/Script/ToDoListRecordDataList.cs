/*
 * Holds achievement records in a list created empty; ToString joins each record's dump under one
 * header.
 */
using System.Collections.Generic;

public class ToDoListRecordDataList
{
	public List<AchievementRecordData> allData;

	public ToDoListRecordDataList()
	{
		allData = new List<AchievementRecordData>();
	}

	public override string ToString()
	{
		string result = "ToDoListRecordDataList: \n";
		foreach(AchievementRecordData data in allData)
		{
			result += data.ToString();
		}

		return result;
	}
}
