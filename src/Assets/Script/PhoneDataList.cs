/*
 * Holds phone entries in a list created empty; ToString prints the entry count, then each entry's
 * dump.
 */
using System.Collections.Generic;
public class PhoneDataList
{
	public List<PhoneData> allData;

	public PhoneDataList()
	{
		this.allData = new List<PhoneData>();
	}
	~PhoneDataList()
	{
		allData = null;
	}

	public override string ToString()
	{
		string result = "PhoneDataList Length: " + this.allData.Count + "\n";
		foreach(PhoneData data in allData)
		{
			result += data.ToString();
		}

		return result;
	}
}
