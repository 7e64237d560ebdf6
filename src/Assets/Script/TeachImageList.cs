/*
 * Keeps teach image entries in a list created empty.
 */
using System.Collections.Generic;

public class TeachImageList
{
	public List<TeachImageData> allData;

	public TeachImageList()
	{
		allData = new List<TeachImageData>();
	}

	~TeachImageList()
	{
		allData = null;
	}
}
