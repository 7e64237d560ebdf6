// Stand-in of NGUI's UIPanel (alpha, depth, clip region and offset, view size and corners) and UIRoot (the UI's root and its size).
using UnityEngine;

public class UIPanel : UIRect
{
	public delegate void OnClippingMoved(UIPanel panel);

	public OnClippingMoved onClipMove;
	public int sortingOrder = 0;

	[SerializeField] float mAlpha = 1f;
	[SerializeField] int mDepth = 0;
	[SerializeField] Vector4 mClipRange = Vector4.zero;
	[SerializeField] Vector2 mClipOffset = Vector2.zero;

	public override float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01(value); } }

	public int depth { get { return mDepth; } set { mDepth = value; } }

	// (center x, center y, width, height) of the clipped area in the panel's space; no size = no clipping (the screen).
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

	bool clipped { get { return mClipRange.z > 0f && mClipRange.w > 0f; } }

	public float width { get { return GetViewSize().x; } }

	public Vector2 GetViewSize()
	{
		return clipped ? new Vector2(mClipRange.z, mClipRange.w) : new Vector2(Screen.width, Screen.height);
	}

	// Bottom-left, top-left, top-right, bottom-right corners of the view, in world space (scrolls move the offset, not the view).
	public Vector3[] worldCorners
	{
		get
		{
			Vector2 size = GetViewSize();
			float x0 = mClipOffset.x + mClipRange.x - 0.5f * size.x, y0 = mClipOffset.y + mClipRange.y - 0.5f * size.y;
			float x1 = x0 + size.x, y1 = y0 + size.y;
			Transform t = transform;
			return new Vector3[]
			{
				t.TransformPoint(new Vector3(x0, y0, 0f)), t.TransformPoint(new Vector3(x0, y1, 0f)),
				t.TransformPoint(new Vector3(x1, y1, 0f)), t.TransformPoint(new Vector3(x1, y0, 0f)),
			};
		}
	}
}

public class UIRoot : MonoBehaviour
{
	public int manualWidth = 1280;
	public int manualHeight = 720;
}
