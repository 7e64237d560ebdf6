/*
 * Drives the story cover carousel. After each drag ends, it recenters the scroll view and asks the
 * controller to refresh the loves for the cover now centered. RepositionObj re-enables the grid
 * and wrap content so they lay out the covers again.
 */
using UnityEngine;

public class CoverStroyUI : MonoBehaviour
{
    public CoverStroyUIController coverStoryUIController;
    public UIScrollView uiScrollView;
    public UIGrid uiGridObj;
    public UIWrapContent wrapContent;
    public UICenterOnChildWithSpeed uiCenterOnChild;
	// Use this for initialization
	void Start () 
    {
        RegistScrollViewEvent();
	}
	
    public void SetWrapContent(bool enable)
    {
        wrapContent.enabled = enable;
    }
    public void RepositionObj()
    {
        uiGridObj.enabled = true;
        wrapContent.enabled = true;
    }

    private void RegistScrollViewEvent()
    {
        uiScrollView.onDragFinished = delegate()
        {
            uiCenterOnChild.Recenter();
            CoverUIController controller = uiCenterOnChild.centeredObject.GetComponent<CoverUI>().CoverUIController;
            coverStoryUIController.RefreshStoryLove(controller.CoverStoryID);
        };
    }
}
