// Stand-in of the game's customised copy of NGUI's UICenterOnChild: springs the scroll view so that a child sits at the view's center.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UICenterOnChild : MonoBehaviour
{
	public delegate void OnCenterCallback(GameObject centeredObject);

	public float springStrength = 8f;
	public SpringPanel.OnFinished onFinished;
	public OnCenterCallback onCenter;

	[NonSerialized] protected UIScrollView mScrollView;
	[NonSerialized] GameObject mCenteredObject;
	[NonSerialized] int mClosetIndex;

	// Index (in GetPrevious/GetNext order) of the child found closest by the last Recenter.
	public int closetIndex { get { return mClosetIndex; } }

	public GameObject centeredObject { get { return mCenteredObject; } }

	void Start() { Recenter(); }

	void OnEnable() { if (mScrollView != null) Recenter(); }

	protected virtual void OnDragFinished() { if (enabled) Recenter(); }

	bool FindScrollView()
	{
		if (mScrollView != null) return true;
		mScrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
		if (mScrollView == null) return false;
		mScrollView.onDragFinished += OnDragFinished;
		return true;
	}

	// The active children, ordered along the scroll direction (left to right, or top to bottom).
	List<Transform> Children()
	{
		List<Transform> list = new List<Transform>();
		for (int i = 0; i < transform.childCount; ++i)
		{
			Transform t = transform.GetChild(i);
			if (t.gameObject.activeInHierarchy) list.Add(t);
		}
		bool vertical = mScrollView != null && mScrollView.movement == UIScrollView.Movement.Vertical;
		list.Sort(vertical ? (Comparison<Transform>)UIGrid.SortVertical : UIGrid.SortHorizontal);
		return list;
	}

	// The child nearest to the center of the scroll view's panel, and its index.
	public void DetermineClosetChild(out Transform closest, out int index)
	{
		closest = null;
		index = -1;
		if (!FindScrollView() || mScrollView.panel == null) return;
		Vector3[] corners = mScrollView.panel.worldCorners;
		Vector3 panelCenter = (corners[2] + corners[0]) * 0.5f;
		float min = float.MaxValue;
		List<Transform> list = Children();
		for (int i = 0; i < list.Count; ++i)
		{
			float sqrDist = (list[i].position - panelCenter).sqrMagnitude;
			if (sqrDist < min)
			{
				min = sqrDist;
				closest = list[i];
				index = i;
			}
		}
	}

	// Centers on the closest child; true when that child is not the one centered before.
	public bool Recenter()
	{
		if (!FindScrollView())
		{
			enabled = false;
			return false;
		}
		Transform closest;
		int index;
		DetermineClosetChild(out closest, out index);
		if (closest == null) return false;
		GameObject before = mCenteredObject;
		mClosetIndex = index;
		CenterOn(closest);
		return before != closest.gameObject;
	}

	public Transform GetPrevious(int index, bool wrap)
	{
		List<Transform> list = Children();
		if (list.Count == 0) return null;
		if (index - 1 >= 0) return list[Mathf.Min(index - 1, list.Count - 1)];
		return wrap ? list[list.Count - 1] : list[0];
	}

	public Transform GetNext(int index, bool wrap)
	{
		List<Transform> list = Children();
		if (list.Count == 0) return null;
		if (index + 1 < list.Count) return list[Mathf.Max(index + 1, 0)];
		return wrap ? list[0] : list[list.Count - 1];
	}

	// Springs the panel so that target comes to the view's center; tells onCenter at once and onFinished on arrival.
	public void CenterOn(Transform target)
	{
		if (target == null || !FindScrollView() || mScrollView.panel == null) return;
		UIPanel panel = mScrollView.panel;
		Vector3[] corners = panel.worldCorners;
		Vector3 panelCenter = (corners[2] + corners[0]) * 0.5f;
		Transform panelTrans = panel.transform;
		Vector3 localOffset = panelTrans.InverseTransformPoint(target.position) - panelTrans.InverseTransformPoint(panelCenter);
		if (!mScrollView.canMoveHorizontally) localOffset.x = 0f;
		if (!mScrollView.canMoveVertically) localOffset.y = 0f;
		localOffset.z = 0f;
		SpringPanel.Begin(panel.gameObject, panelTrans.localPosition - localOffset, springStrength).onFinished = onFinished;
		mCenteredObject = target.gameObject;
		if (onCenter != null) onCenter(mCenteredObject);
	}
}
