/*
 * Animates an NGUI widget toward the size of its UIRoot and toward the root's position over half a
 * second, and can animate it back. ScaleToFull records the starting local position and size, then
 * starts a TweenWidth and a TweenPosition together. Only the width tween carries the completion
 * handler. RevertToOrigin replays the same pair toward the recorded values. Both completion
 * handlers remove the two tween components before raising the matching public callback.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(UIWidget))]
public class ScaleToFullScreen : MonoBehaviour
{
	public bool autoRun;

	private Vector2 originSize;
	private Vector3 originPos;

	public System.Action onScaleFinished;
	public System.Action onRevertFinished;

	void OnDestroy()
	{
		onRevertFinished = null;
		onScaleFinished = null;
	}

	void Start()
	{
		if (autoRun)
		{
			ScaleToFull();
		}
	}

	public void ScaleToFull()
	{
		UIWidget widget = GetComponent<UIWidget>();
		// Recorded before the UIRoot lookup, so these values are updated even when no root is
		// found and nothing animates.
		originPos = transform.localPosition;
		originSize = widget.localSize;

		UIRoot root = NGUITools.FindInParents<UIRoot>(gameObject);
		if (root == null) return;

		float widthScale = root.manualWidth / (float)widget.width;
		float heightScale = root.manualHeight / (float)widget.height;
		// Example: a 1280x720 root and a 200x100 widget give widthScale 6.4 and heightScale 7.2,
		// so the smaller width ratio selects a tarWidth of 720.
		int tarWidth =  widthScale < heightScale ? root.manualHeight : root.manualWidth;

		TweenWidth.Begin(widget, 0.5f, tarWidth).AddOnFinished(OnScaleComplete);

		// World offset from this object to the root, converted into the root's local space and
		// added to the current local position to form the tween target.
		Vector3 deltaPos = root.transform.position - transform.position;
		deltaPos = root.transform.InverseTransformPoint(deltaPos);
		TweenPosition.Begin(gameObject, 0.5f, transform.localPosition + deltaPos);
	}

	public void RevertToOrigin()
	{
		UIWidget widget = GetComponent<UIWidget>();
		// Only position and width are restored; if ScaleToFull has never run, originPos and
		// originSize are still zero.
		TweenPosition.Begin(gameObject, 0.5f, originPos);
		TweenWidth.Begin(widget, 0.5f, (int)originSize.x).AddOnFinished(OnRevertFinished);
	}

	void OnScaleComplete()
	{
		Destroy(gameObject.GetComponent<TweenPosition>());
		Destroy(gameObject.GetComponent<TweenWidth>());

		if (onScaleFinished != null) onScaleFinished();
	}

	void OnRevertFinished()
	{
		Destroy(gameObject.GetComponent<TweenPosition>());
		Destroy(gameObject.GetComponent<TweenWidth>());

		if (onRevertFinished != null) onRevertFinished();
	}
}
