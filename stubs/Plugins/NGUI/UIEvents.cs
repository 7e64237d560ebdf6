// Stand-in of NGUI's event parts: UICamera (Notify delivers a touch event as a message), UIEventListener, UIEventTrigger, UIButton.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
	// One touch: the object it went down on and how far it moved since.
	public class MouseOrTouch
	{
		public GameObject current;
		public Vector2 totalDelta;
	}

	// The latest touch; never null, so handlers may read it outside of a touch too.
	public static MouseOrTouch currentTouch = new MouseOrTouch();

	// Sends the event (e.g. "OnClick"; "OnPress" with true/false; "OnDrag" with a Vector2) to the components of an
	// active object, as NGUI's input does: each component's method of that name runs, UIEventListener's delegates fire.
	// A press starts a new currentTouch and drags add to its totalDelta.
	public static void Notify(GameObject go, string funcName, object obj)
	{
		if (go == null || !go.activeInHierarchy) return;
		if (funcName == "OnPress" && obj is bool && (bool)obj) currentTouch = new MouseOrTouch { current = go };
		else if (funcName == "OnDrag" && obj is Vector2) currentTouch.totalDelta += (Vector2)obj;
		go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
	}
}

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);

	public VoidDelegate onClick;
	public BoolDelegate onPress;

	void OnClick() { if (onClick != null) onClick(gameObject); }
	void OnPress(bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }

	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if (listener == null) listener = go.AddComponent<UIEventListener>();
		return listener;
	}
}

public class UIEventTrigger : MonoBehaviour
{
	public List<EventDelegate> onClick = new List<EventDelegate>();

	void OnClick() { EventDelegate.Execute(onClick); }
}

// A clickable button: runs onClick when enabled (with its collider, if any); shows defaultColor and normalSprite,
// or pressedSprite while pressed, on its object's widget.
public class UIButton : MonoBehaviour
{
	public List<EventDelegate> onClick = new List<EventDelegate>();

	[SerializeField] string mNormalSprite;
	[SerializeField] string mPressedSprite;
	[SerializeField] string mDisabledSprite;
	[NonSerialized] bool mInitDone;
	[NonSerialized] bool mPressed;
	[NonSerialized] UISprite mSprite;

	public Color defaultColor
	{
		get
		{
			UIWidget w = GetComponent<UIWidget>();
			return w != null ? w.color : Color.white;
		}
		set
		{
			UIWidget w = GetComponent<UIWidget>();
			if (w != null) w.color = value;
		}
	}

	void OnInit()
	{
		if (mInitDone) return;
		mInitDone = true;
		mSprite = GetComponent<UISprite>();
		if (mSprite != null && string.IsNullOrEmpty(mNormalSprite)) mNormalSprite = mSprite.spriteName;
	}

	public string normalSprite
	{
		get { OnInit(); return mNormalSprite; }
		set { OnInit(); mNormalSprite = value; if (!mPressed) SetSprite(value); }
	}

	public string pressedSprite
	{
		get { OnInit(); return mPressedSprite; }
		set { OnInit(); mPressedSprite = value; if (mPressed) SetSprite(value); }
	}

	public string disabledSprite
	{
		get { OnInit(); return mDisabledSprite; }
		set { OnInit(); mDisabledSprite = value; }
	}

	bool IsEnabled()
	{
		if (!enabled) return false;
		Collider col = GetComponent<Collider>();
		return col == null || col.enabled;
	}

	void SetSprite(string sp)
	{
		if (mSprite != null && !string.IsNullOrEmpty(sp)) mSprite.spriteName = sp;
	}

	void OnPress(bool isPressed)
	{
		if (!IsEnabled()) return;
		OnInit();
		mPressed = isPressed;
		SetSprite(isPressed ? mPressedSprite : mNormalSprite);
	}

	void OnClick()
	{
		if (IsEnabled()) EventDelegate.Execute(onClick);
	}
}
