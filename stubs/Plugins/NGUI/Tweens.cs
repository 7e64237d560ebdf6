// Stand-in of NGUI's tweens (TweenAlpha, TweenPosition, TweenScale, TweenWidth, TweenHeight, TweenColor, TweenVolume).
using System;
using UnityEngine;

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;
	[NonSerialized] UIRect mRect;

	public float value
	{
		get { return Rect != null ? mRect.alpha : 1f; }
		set { if (Rect != null) mRect.alpha = value; }
	}

	/// <summary>
	/// Only a UIRect is looked up here. NGUI's TweenAlpha also falls back to a SpriteRenderer, a
	/// light or the renderer's material, so in this stub an object without a UIRect keeps its look
	/// and reads as alpha 1.
	/// </summary>
	UIRect Rect { get { if (mRect == null) mRect = GetComponent<UIRect>(); return mRect; } }

	protected override void OnUpdate(float factor, bool isFinished) { value = Mathf.Lerp(from, to, factor); }
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	public Vector3 value { get { return transform.localPosition; } set { transform.localPosition = value; } }

	protected override void OnUpdate(float factor, bool isFinished) { value = from * (1f - factor) + to * factor; }

	public void SetStartToCurrentValue() { from = value; }

	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
	{
		TweenPosition comp = UITweener.Begin<TweenPosition>(go, duration);
		comp.from = comp.value;
		comp.to = pos;
		if (duration <= 0f)
		{
			comp.Sample(1f, true);
			comp.enabled = false;
		}
		return comp;
	}
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;

	public Vector3 value { get { return transform.localScale; } set { transform.localScale = value; } }

	protected override void OnUpdate(float factor, bool isFinished) { value = from * (1f - factor) + to * factor; }

	public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
	{
		TweenScale comp = UITweener.Begin<TweenScale>(go, duration);
		comp.from = comp.value;
		comp.to = scale;
		if (duration <= 0f)
		{
			comp.Sample(1f, true);
			comp.enabled = false;
		}
		return comp;
	}
}

public class TweenWidth : UITweener
{
	public int from = 100;
	public int to = 100;
	[NonSerialized] UIWidget mWidget;

	UIWidget Widget { get { if (mWidget == null) mWidget = GetComponent<UIWidget>(); return mWidget; } }

	public int value
	{
		get { return Widget != null ? mWidget.width : 0; }
		set { if (Widget != null) mWidget.width = value; }
	}

	protected override void OnUpdate(float factor, bool isFinished) { value = Mathf.RoundToInt(from * (1f - factor) + to * factor); }

	public static TweenWidth Begin(UIWidget widget, float duration, int width)
	{
		TweenWidth comp = UITweener.Begin<TweenWidth>(widget.gameObject, duration);
		comp.from = widget.width;
		comp.to = width;
		if (duration <= 0f)
		{
			comp.Sample(1f, true);
			comp.enabled = false;
		}
		return comp;
	}
}

public class TweenHeight : UITweener
{
	public int from = 100;
	public int to = 100;
	[NonSerialized] UIWidget mWidget;

	UIWidget Widget { get { if (mWidget == null) mWidget = GetComponent<UIWidget>(); return mWidget; } }

	public int value
	{
		get { return Widget != null ? mWidget.height : 0; }
		set { if (Widget != null) mWidget.height = value; }
	}

	protected override void OnUpdate(float factor, bool isFinished) { value = Mathf.RoundToInt(from * (1f - factor) + to * factor); }
}

public class TweenColor : UITweener
{
	public Color from = Color.white;
	public Color to = Color.white;
	[NonSerialized] UIWidget mWidget;

	UIWidget Widget { get { if (mWidget == null) mWidget = GetComponent<UIWidget>(); return mWidget; } }

	public Color value
	{
		get { return Widget != null ? mWidget.color : Color.white; }
		set { if (Widget != null) mWidget.color = value; }
	}

	protected override void OnUpdate(float factor, bool isFinished) { value = Color.Lerp(from, to, factor); }
}

public class TweenVolume : UITweener
{
	public float from = 1f;
	public float to = 1f;
	[NonSerialized] AudioSource mSource;

	AudioSource Source { get { if (mSource == null) mSource = GetComponent<AudioSource>(); return mSource; } }

	public float value
	{
		get { return Source != null ? mSource.volume : 1f; }
		set { if (Source != null) mSource.volume = value; }
	}

	/// <summary>
	/// NGUI's TweenVolume also switches the AudioSource off while its volume is near zero and back
	/// on above that; this stub only sets the volume.
	/// </summary>
	protected override void OnUpdate(float factor, bool isFinished) { value = from * (1f - factor) + to * factor; }

	public static TweenVolume Begin(GameObject go, float duration, float targetVolume)
	{
		TweenVolume comp = UITweener.Begin<TweenVolume>(go, duration);
		comp.from = comp.value;
		comp.to = targetVolume;
		if (duration <= 0f)
		{
			comp.Sample(1f, true);
			comp.enabled = false;
		}
		return comp;
	}
}
