// Stand-in of NGUI's UIPanel (alpha, depth, clip region and offset, view size and corners) and UIRoot (the UI's root and its size).
using UnityEngine;

public class UIPanel : UIRect
{
	public enum Clipping { None, TextureMask, SoftClip, ConstrainButDontClip }

	public delegate void OnClippingMoved(UIPanel panel);

	public OnClippingMoved onClipMove;
	public int sortingOrder = 0;

	[SerializeField] float mAlpha = 1f;
	[SerializeField] Clipping mClipping = Clipping.None;
	[SerializeField] Vector4 mClipRange = new Vector4(0f, 0f, 300f, 200f);
	[SerializeField] Vector2 mClipOffset = Vector2.zero;
	[SerializeField] int mDepth = 0;

	public override float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01(value); } }

	public int depth { get { return mDepth; } set { mDepth = value; } }

	public Clipping clipping { get { return mClipping; } set { mClipping = value; } }

	// (center x, center y, width, height) of the clipped area, in the panel's local space.
	public Vector4 baseClipRegion { get { return mClipRange; } set { mClipRange = value; } }

	// Moving the offset (a scroll) tells onClipMove.
	public Vector2 clipOffset
	{
		get { return mClipOffset; }
		set
		{
			if (mClipOffset == value) return;
			mClipOffset = value;
			if (onClipMove != null) onClipMove(this);
		}
	}

	public float width { get { return GetViewSize().x; } }
	public float height { get { return GetViewSize().y; } }

	public Vector2 GetViewSize()
	{
		if (mClipping != Clipping.None) return new Vector2(mClipRange.z, mClipRange.w);
		return new Vector2(Screen.width, Screen.height);
	}

	// Bottom-left, top-left, top-right, bottom-right corners of the view, in world space.
	public Vector3[] worldCorners
	{
		get
		{
			Vector2 size = GetViewSize();
			float cx = mClipping != Clipping.None ? mClipOffset.x + mClipRange.x : 0f;
			float cy = mClipping != Clipping.None ? mClipOffset.y + mClipRange.y : 0f;
			float x0 = cx - 0.5f * size.x, y0 = cy - 0.5f * size.y;
			float x1 = x0 + size.x, y1 = y0 + size.y;
			Transform t = transform;
			return new Vector3[]
			{
				t.TransformPoint(x0, y0, 0f),
				t.TransformPoint(x0, y1, 0f),
				t.TransformPoint(x1, y1, 0f),
				t.TransformPoint(x1, y0, 0f),
			};
		}
	}
}

public class UIRoot : MonoBehaviour
{
	public int manualWidth = 1280;
	public int manualHeight = 720;

	public int activeHeight { get { return manualHeight; } }
}
