/*
 * Holds achievement definitions in a list created empty; ToString joins each entry's dump under
 * one header.
 */
using System.Collections.Generic;

public class ToDoListDataList
{
	public List<ToDoListData> allData;

	public ToDoListDataList()
	{
		allData = new List<ToDoListData>();
	}

	public override string ToString()
	{
		string result = "ToDoListDataList: \n";
		foreach(ToDoListData data in allData)
		{
			result += data.ToString();
		}

		return result;
	}
}
