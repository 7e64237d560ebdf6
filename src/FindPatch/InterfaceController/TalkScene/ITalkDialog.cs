/*
 * Talk dialog whose single method sets the displayed text string.
 */
using UnityEngine;

public interface ITalkDialog {
	void SetText(string text);
}
