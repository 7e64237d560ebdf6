/*
 * Calls the centering component's Recenter each time a drag on the chapter scroll view finishes.
 */
using UnityEngine;

public class ChapterListUI : MonoBehaviour
{
    public UIScrollView uiScrollView;
    public UICenterOnChildWithSpeed uiCenterOnChild;
	void Awake()
    {
        uiScrollView.onDragFinished = delegate()
        {
            uiCenterOnChild.Recenter();
        };
	}
}
