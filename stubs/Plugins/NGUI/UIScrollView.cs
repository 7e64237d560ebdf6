// Stand-in of NGUI's scrolling: UIScrollView (moves its panel on drags), UIDragScrollView, SpringPanel, UIDraggableCamera, UIDragCamera.
using System;
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
	public enum Movement { Horizontal, Vertical, Unrestricted }

	public delegate void OnDragNotification();

	public Movement movement = Movement.Horizontal;
	public OnDragNotification onDragStarted;
	public OnDragNotification onDragFinished;

	[NonSerialized] UIPanel mPanel;
	[NonSerialized] bool mStartSaved;
	[NonSerialized] Vector3 mStartPos;
	[NonSerialized] Vector2 mStartOffset;
	[NonSerialized] bool mPressed;
	[NonSerialized] bool mDragStarted;

	public UIPanel panel
	{
		get
		{
			if (mPanel == null) mPanel = GetComponent<UIPanel>();
			return mPanel;
		}
	}

	public bool canMoveHorizontally { get { return movement == Movement.Horizontal || movement == Movement.Unrestricted; } }
	public bool canMoveVertically { get { return movement == Movement.Vertical || movement == Movement.Unrestricted; } }

	void Awake() { SaveStart(); }

	void SaveStart()
	{
		if (mStartSaved) return;
		mStartSaved = true;
		mStartPos = transform.localPosition;
		mStartOffset = panel != null ? panel.clipOffset : Vector2.zero;
	}

	// Back to where the content started (its first item in view).
	public void ResetPosition()
	{
		SaveStart();
		SpringPanel sp = GetComponent<SpringPanel>();
		if (sp != null) sp.enabled = false;
		transform.localPosition = mStartPos;
		if (panel != null) panel.clipOffset = mStartOffset;
	}

	// Moves the content; the panel's clip offset follows so that the view stays where it is.
	public void MoveRelative(Vector3 relative)
	{
		transform.localPosition += relative;
		if (panel == null) return;
		Vector2 co = panel.clipOffset;
		co.x -= relative.x;
		co.y -= relative.y;
		panel.clipOffset = co;
	}

	// A touch going down (true) or up (false) on the content: the end of a drag fires onDragFinished.
	public void Press(bool pressed)
	{
		if (!enabled) return;
		if (pressed)
		{
			SaveStart();
			mPressed = true;
			mDragStarted = false;
			SpringPanel sp = GetComponent<SpringPanel>();
			if (sp != null) sp.enabled = false;
		}
		else if (mPressed)
		{
			mPressed = false;
			if (mDragStarted)
			{
				mDragStarted = false;
				if (onDragFinished != null) onDragFinished();
			}
		}
	}

	public void Drag(Vector2 delta)
	{
		if (!enabled || !mPressed) return;
		if (!mDragStarted)
		{
			mDragStarted = true;
			if (onDragStarted != null) onDragStarted();
		}
		MoveRelative(new Vector3(canMoveHorizontally ? delta.x : 0f, canMoveVertically ? delta.y : 0f, 0f));
	}

	// A finger's drag that brings a point of the items' span (0: the first item, 1: the last; the items are the children
	// of the content's objects, as a grid's) to the view's center, then lets go: onDragFinished runs.
	public void DragTo(float amount)
	{
		Vector3 first = Vector3.zero, last = Vector3.zero;
		bool any = false;
		foreach (Transform content in transform)
			foreach (Transform item in content)
			{
				if (!item.gameObject.activeInHierarchy) continue;
				Vector3 p = transform.InverseTransformPoint(item.position);
				if (!any || (canMoveHorizontally ? p.x < first.x : p.y > first.y)) first = p;
				if (!any || (canMoveHorizontally ? p.x > last.x : p.y < last.y)) last = p;
				any = true;
			}
		Vector4 clip = panel != null ? panel.baseClipRegion : Vector4.zero;
		Vector2 offset = panel != null ? panel.clipOffset : Vector2.zero;
		Vector3 delta = new Vector3(offset.x + clip.x, offset.y + clip.y, 0f) - Vector3.Lerp(first, last, amount);
		UICamera.currentTouch = new UICamera.MouseOrTouch { current = gameObject, totalDelta = delta };
		Press(true);
		Drag(delta);
		Press(false);
	}
}

// Put on an item of a scroll view: its touches drag the scroll view.
public class UIDragScrollView : MonoBehaviour
{
	[NonSerialized] UIScrollView mScroll;

	UIScrollView ScrollView
	{
		get
		{
			if (mScroll == null) mScroll = NGUITools.FindInParents<UIScrollView>(gameObject);
			return mScroll;
		}
	}

	void OnPress(bool pressed) { if (enabled && ScrollView != null) mScroll.Press(pressed); }
	void OnDrag(Vector2 delta) { if (enabled && ScrollView != null) mScroll.Drag(delta); }
}

// Moves a panel to a target position over game time, then calls onFinished.
public class SpringPanel : MonoBehaviour
{
	public delegate void OnFinished();

	public Vector3 target = Vector3.zero;
	public float strength = 10f;
	public OnFinished onFinished;

	void Update()
	{
		// NGUI's spring: each millisecond closes strength/1000 of the distance.
		float delta = Mathf.Min(Time.deltaTime, 1f);
		float keep = Mathf.Pow(Mathf.Clamp01(1f - 0.001f * strength), Mathf.RoundToInt(delta * 1000f));
		Vector3 before = transform.localPosition;
		Vector3 after = target + (before - target) * keep;
		bool done = (after - target).sqrMagnitude < 0.01f;
		if (done)
		{
			after = target;
			enabled = false;
		}
		transform.localPosition = after;
		UIPanel panel = GetComponent<UIPanel>();
		if (panel != null)
		{
			Vector3 offset = after - before;
			Vector2 co = panel.clipOffset;
			co.x -= offset.x;
			co.y -= offset.y;
			panel.clipOffset = co;
		}
		if (done && onFinished != null) onFinished();
	}

	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPanel sp = go.GetComponent<SpringPanel>();
		if (sp == null) sp = go.AddComponent<SpringPanel>();
		sp.target = pos;
		sp.strength = strength;
		sp.onFinished = null;
		sp.enabled = true;
		return sp;
	}
}

// A camera that the player drags to look around a large area (e.g. the outfit boxes).
public class UIDraggableCamera : MonoBehaviour
{
	// The camera moves against the finger.
	public void Drag(Vector2 delta)
	{
		if (!enabled) return;
		transform.localPosition -= new Vector3(delta.x, delta.y, 0f);
	}
}

// Put on an object: its touches drag the given UIDraggableCamera.
public class UIDragCamera : MonoBehaviour
{
	public UIDraggableCamera draggableCamera;

	void OnDrag(Vector2 delta) { if (enabled && draggableCamera != null) draggableCamera.Drag(delta); }
}
