/*
 * Holds the notice list's scroll view and grid for NoticePanelUI.
 */
using UnityEngine;

public class NoticeMainUI : MonoBehaviour {

	public 	UIScrollView scrollView;
	public 	UIGrid 		 grid;

    private void OnDestroy()
    {
        this.scrollView = null;
        this.grid = null;
    }
}
