/*
 * Holds tip entries with enable, role and content; the list is created along with its holder.
 */
using System.Collections.Generic;

public class TipData 
{
	public int enable;
	public int role;
	public string content;

	public TipData ()
	{
	}
}

public class TipJson
{
	public List<TipData> allData = new List<TipData> ();
	
	public TipJson ()
	{
	}
}
