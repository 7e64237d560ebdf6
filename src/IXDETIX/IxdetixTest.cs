/*
 * Every 0.1 s, also in edit mode, scans all UILabels. If any shadowed label matches the filter
 * below, it logs each one as an error and pauses the editor.
 */
using UnityEngine;
using System;


[ExecuteInEditMode]
public class IxdetixTest : MonoBehaviour {

	void Start () {

		InvokeRepeating("Check",0.1f,0.1f);
	}
	
	void Update ()
	{
		if (Input.GetKeyDown(KeyCode.A))
		{
		}
	}
	
	void Check ()
	{
		UILabel[] a = GameObject.FindObjectsOfType<UILabel>();
		
		// Keeps a label when any of these holds: italic style, no TrueType font, or effect RGB
		// unlike text RGB; alpha is not compared.
		a = Array.FindAll(a, d => !(d.fontStyle != FontStyle.Italic &&
                                  d.trueTypeFont != null && 
		                          d.effectColor.r == d.color.r && 
		                          d.effectColor.g == d.color.g &&
		                          d.effectColor.b == d.color.b));
		
		a = Array.FindAll(a, d => d.effectStyle == UILabel.Effect.Shadow);
		
		if (a.Length > 0)
		{
			Debug.LogError("發現有問題的 UILabel >>> ");
			
			foreach(UILabel target in a)
			{
				Debug.LogError(target.name, target.gameObject);
			}
			
			Debug.LogError("發現有問題的 UILabel <<< ");
			Debug.Break();
		}
	}
}
