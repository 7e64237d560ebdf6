/*
 * IfTrue runs the onMergerCode delegates when passed true, and IfFalse runs them when passed
 * false; otherwise each does nothing.
 */
using UnityEngine;

using System.Collections.Generic;

public class TrueOrFalse : MonoBehaviour
{
	public List<EventDelegate> onMergerCode = new List<EventDelegate>();
	public void IfTrue(bool Bool)
	{		
		if(Bool)
			EventDelegate.Execute(onMergerCode);
	}
	
	public void IfFalse(bool Bool)
	{		
		if(!Bool)
			EventDelegate.Execute(onMergerCode);
	}
}
