/*
 * Makes a horizontal row of children scroll endlessly by moving the outermost child to the
 * opposite end as the panel scrolls. Awake resolves the panel, the centering controller and the
 * spacing, and listens for centering. Start listens for panel clip moves and builds allObj, the
 * list of active children sorted by x. On each clip move, the child closest to the panel center is
 * checked; past set thresholds, one child is moved across and the list is re-sorted, so its first
 * and last entries stay the leftmost and rightmost children.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

public class UIFuckingWrap : MonoBehaviour
{
    public UIPanel uiPanel;             // 用來取得範圍的視角，若無則自動抓祖先物件的
    public UICenterOnChild centerController;          // 用來控制置中與否的物件
    public UIGrid uiGrid;               // 取得卷軸顯示內容之間的間隔，若無則使用者自行指定
    public float size;                  // 卷軸顯示內容之間的間隔

    private List<Transform> allObj = null;                // 所有的子物件
    private Transform currentCenterObj;                   // 目前視角置中的物件

	void Awake()
	{
		if (uiPanel == null) uiPanel = NGUITools.FindInParents<UIPanel>(gameObject);
		if (centerController == null) centerController = this.GetComponent<UICenterOnChild>();
		// When a grid is given, its cellWidth replaces any spacing set in the inspector.
		if (uiGrid != null) size = uiGrid.cellWidth;

		// FuckingWrap does nothing until this event has set currentCenterObj at least once.
		centerController.onCenter += OnCenterChangedEvent;
	}

	void Start()
	{
		uiPanel.onClipMove += OnPanelMoveEvent;

		UpdateChildren();
	}

	void OnCenterChangedEvent(GameObject centeredObject)
	{
		if (centeredObject != null) this.currentCenterObj = centeredObject.transform;
	}

    private void OnPanelMoveEvent(UIPanel panel)
    {
        FuckingWrap();
    }

    /// <summary>
    /// 第一次開啟時，初始化卷軸移動
    /// </summary>
    private void InitWrap()
    {
        if (allObj == null)
        {
            return;
        }

		Transform closestChild;
		int closestIndex;

		centerController.DetermineClosetChild(out closestChild, out closestIndex);
		
		// With more than two children, if the closest child is already at one end, a child is
		// moved to that side so the closest child has a neighbor there; with two or fewer
		// children, nothing moves.
		if (allObj.Count > 2)
		{
			if (closestChild.Equals(allObj.First()))
			{
				MoveLastToFirst(closestChild);
			}
			else if (closestChild.Equals(allObj.Last()))
			{
				MoveFirstToLast(closestChild);
			}
		}
    }

    /// <summary>
    /// 卷軸移動視窗時的判斷
    /// </summary>
    private void FuckingWrap()
    {
        if (currentCenterObj == null)
        {
            return;
        }

        // allObj is not null here, because the clip-move subscription and UpdateChildren both
        // happen in Start.
        if (allObj.Count < 1)
        {
            return;
        }

		Transform closestChild;
		int closestIndex;

		centerController.DetermineClosetChild(out closestChild, out closestIndex);

		// World-space center of the panel, midway between worldCorners 0 and 2.
		Vector3 centerA = Vector3.Lerp(uiPanel.worldCorners[0], uiPanel.worldCorners[2], 0.5f);

		// The thresholds sit at about 30% and 70% of the sorted list. Example: with 5 children
		// they are indices 1 and 3. When index 1 is closest and right of center, the last child
		// moves to the front; when index 3 is closest and left of center, the first child moves to
		// the back.
		if (closestChild == allObj.ElementAt(Mathf.RoundToInt((allObj.Count - 1) * 0.3f)))
		{
			float distance = closestChild.position.x - centerA.x;
			
			if (distance > 0) 
			{
				MoveLastToFirst(closestChild);
			}
		}
		else if (closestChild == allObj.ElementAt(Mathf.RoundToInt((allObj.Count - 1) * 0.7f)))
		{
			float distance = closestChild.position.x - centerA.x;
			
			if (distance < 0) 
			{
				MoveFirstToLast(closestChild);
			}
		}
		else
		{
			return;
		}
    }

    /// <summary>
    /// 往右邊搬
    /// </summary>
    private void MoveLastToFirst(Transform closest)
    {
        if (allObj == null)
        {
            return;
        }

        Transform last = allObj.Last();
        var lastPosition = last.transform.localPosition;
        // Placed one spacing step to the left of the current leftmost child, in local coordinates.
        lastPosition.x = allObj.First().transform.localPosition.x - size;
        last.transform.localPosition = lastPosition;
        allObj.Remove(last);
        allObj.Insert(0, last);
		// Re-sorting by x keeps First and Last equal to the leftmost and rightmost children.
		allObj.Sort(UIGrid.SortHorizontal);
    }

    /// <summary>
    /// 往左跳
    /// </summary>
    private void MoveFirstToLast(Transform closest)
    {
        if (allObj == null)
        {
            return;
        }

        Transform first = allObj.First();
        var lastPosition = first.transform.localPosition;
        // Placed one spacing step to the right of the current rightmost child.
        lastPosition.x = allObj.Last().transform.localPosition.x + size;
        first.transform.localPosition = lastPosition;
        allObj.Remove(first);
        allObj.Add(first);
		allObj.Sort(UIGrid.SortHorizontal);
    }

    /// <summary>
    /// 重新偵測所有子物件
    /// </summary>
    public void UpdateChildren()
    {
        if (allObj == null)
        {
            allObj = new List<Transform>();
        }

        allObj.Clear();                         // 確保重新加入時，沒有之前的孩子存在
        for (int i = 0; i < transform.childCount; i++)
        {
            // Inactive children are left out of the wrap.
            if (transform.GetChild(i).gameObject.activeSelf)
            {
                allObj.Add(transform.GetChild(i));
            }
        }
		allObj.Sort(UIGrid.SortHorizontal);				// 卷軸需要知道目前最左最右的物件
        // Runs after sorting, because InitWrap compares the closest child with the first and last
        // entries.
        InitWrap();
    }
}
