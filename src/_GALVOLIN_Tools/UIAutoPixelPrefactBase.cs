/*
 * Fits a widget back inside its designed box after a pixel-perfect resize while keeping the native
 * aspect ratio. Subclasses fill in Widget and the default size in Awake, and Start runs
 * MakePixelPerfact when ScaleOnStart is set.
 */
using UnityEngine;

public abstract class UIAutoPixelPrefactBase : MonoBehaviour
{
	public bool ScaleOnStart = true;

	protected UIWidget Widget;

	protected float defaultWidth;
	protected float defaultHeight;

	protected virtual void Awake()
	{
		if (Widget == null)
		{
			//Widget 尚未設定，請先設定 Widget
			Debug.LogError("Property is not setting!");
		}
	}

	protected virtual void Start()
	{
		if (ScaleOnStart)
		{
			MakePixelPerfact();
		}
	}

	protected void SetUIWidget(float deltaWidth, float deltaHeight)
	{
		// The smaller delta marks the dimension that grew most relative to its default. That
		// dimension is pinned to the default, and the other follows the aspect ratio. Example:
		// deltas of -1 and 0 pin the width to 100, so a 2:1 image becomes 100x50.
		if (deltaWidth < deltaHeight)
		{
			Widget.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnWidth;
			Widget.width = (int)defaultWidth;
		}
		else
		{
			Widget.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnHeight;
			Widget.height = (int)defaultHeight;
		}
	}

	public abstract void MakePixelPerfact();
}
