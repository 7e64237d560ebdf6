/*
 * Selection strategy: act on a chosen index and give each index's color.
 */
using UnityEngine;

public interface ISelectionStrategy {
	void Select(int selectionIndex);
	Color GetSelectionColor (int index);
}
