/*
 * Selector UI that hides itself or shows a list of option strings.
 */
using System.Collections.Generic;
using UnityEngine;

public interface ISelectorUI {
	void Hide();
	void ShowSelection(List<string> list);
}
