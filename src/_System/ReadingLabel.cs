/*
 * Reveals a UILabel's text one character at a time, starting from the label's text at Awake. It
 * then either clears and replays after repeatDelay, or disables itself.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(UILabel))]
public class ReadingLabel : MonoBehaviour {
	public float speed;
	public bool repeat = true;
	public float repeatDelay = 0.2f;
	private string content;	
	private UILabel label;
	
	void Awake() {
		label = GetComponent<UILabel>();
		content = GetComponent<UILabel>().text;
	}
	
	void Start() {
		label.text = string.Empty;
		StartCoroutine(Reading());
	}

	public void SetContent(string content)
	{
		this.content = content;
	}

	IEnumerator Reading() {
		while(enabled) {
			int currentLen = label.text.Length;
			// The shown text grows by one character per speed seconds, capped at the content
			// length. For content "Hi", the label shows "H" and then "Hi".
			string str = content.Substring(0, Mathf.Min(currentLen + 1, content.Length));			
			label.text = str;			
			yield return new WaitForSeconds(speed);
			if(currentLen + 1 >= content.Length) {
				if (repeat)
				{
					yield return new WaitForSeconds(repeatDelay);
					label.text = string.Empty;
				}
				else
				{					
					enabled = false;
					yield break;
				}

			}			
		}		
	}
}
