// Stand-in of NGUI's UIRect and UIWidget: a UI element that keeps its color, alpha, size and depth (nothing is drawn).
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
	public abstract float alpha { get; set; }
}

public class UIWidget : UIRect
{
	public enum AspectRatioSource { Free, BasedOnWidth, BasedOnHeight }

	[SerializeField] protected Color mColor = Color.white;
	[SerializeField] protected int mWidth = 100;
	[SerializeField] protected int mHeight = 100;
	[SerializeField] protected int mDepth = 0;
	[SerializeField] protected AspectRatioSource mKeepAspectRatio = AspectRatioSource.Free;
	float mAspectRatio = 1f;

	public Color color { get { return mColor; } set { mColor = value; } }

	public override float alpha
	{
		get { return mColor.a; }
		set
		{
			Color c = mColor;
			c.a = value;
			mColor = c;
		}
	}

	public int depth { get { return mDepth; } set { mDepth = value; } }

	// Setting one side of a widget that keeps its aspect ratio also sets the other side.
	public int width
	{
		get { return mWidth; }
		set
		{
			mWidth = Mathf.Max(value, 2);
			if (mKeepAspectRatio == AspectRatioSource.BasedOnWidth) mHeight = Mathf.RoundToInt(mWidth / mAspectRatio);
			else if (mKeepAspectRatio == AspectRatioSource.Free) mAspectRatio = mWidth / (float)mHeight;
		}
	}

	public int height
	{
		get { return mHeight; }
		set
		{
			mHeight = Mathf.Max(value, 2);
			if (mKeepAspectRatio == AspectRatioSource.BasedOnHeight) mWidth = Mathf.RoundToInt(mHeight * mAspectRatio);
			else if (mKeepAspectRatio == AspectRatioSource.Free) mAspectRatio = mWidth / (float)mHeight;
		}
	}

	public AspectRatioSource keepAspectRatio
	{
		get { return mKeepAspectRatio; }
		set
		{
			if (mKeepAspectRatio == value) return;
			if (mKeepAspectRatio == AspectRatioSource.Free) mAspectRatio = mWidth / (float)mHeight;
			mKeepAspectRatio = value;
			if (value == AspectRatioSource.BasedOnWidth) mHeight = Mathf.RoundToInt(mWidth / mAspectRatio);
			else if (value == AspectRatioSource.BasedOnHeight) mWidth = Mathf.RoundToInt(mHeight * mAspectRatio);
		}
	}

	public Vector2 localSize { get { return new Vector2(mWidth, mHeight); } }

	// Sizes the widget to its picture; a picture the stand-in does not know leaves the size as it is.
	public virtual void MakePixelPerfect() { }
}
