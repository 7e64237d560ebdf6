// Stand-in of NGUI's event parts: UICamera (Notify delivers a touch event as a message), UIEventListener, UIEventTrigger, UIButton.
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
	// One touch (or the mouse): where it is and how far it moved since it went down.
	public class MouseOrTouch
	{
		public Vector2 pos;
		public Vector2 delta;
		public Vector2 totalDelta;
		public GameObject current;
		public GameObject pressed;
	}

	// The touch being processed; never null here, so handlers may read it outside of a real touch.
	public static MouseOrTouch currentTouch = new MouseOrTouch();

	// Sends the event (e.g. "OnClick", "OnPress" with true/false) to the components of an active object,
	// as NGUI's input does on a tap: each component's method of that name runs, UIEventListener's delegates fire.
	public static void Notify(GameObject go, string funcName, object obj)
	{
		if (go == null || !go.activeInHierarchy) return;
		MouseOrTouch before = currentTouch;
		if (currentTouch.current == null) currentTouch = new MouseOrTouch { current = go, pressed = go };
		go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
		currentTouch = before;
	}
}

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);
	public delegate void VectorDelegate(GameObject go, Vector2 delta);

	public object parameter;
	public VoidDelegate onClick;
	public VoidDelegate onDoubleClick;
	public BoolDelegate onPress;
	public BoolDelegate onHover;
	public BoolDelegate onSelect;
	public VectorDelegate onDrag;

	void OnClick() { if (onClick != null) onClick(gameObject); }
	void OnDoubleClick() { if (onDoubleClick != null) onDoubleClick(gameObject); }
	void OnPress(bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }
	void OnHover(bool isOver) { if (onHover != null) onHover(gameObject, isOver); }
	void OnSelect(bool selected) { if (onSelect != null) onSelect(gameObject, selected); }
	void OnDrag(Vector2 delta) { if (onDrag != null) onDrag(gameObject, delta); }

	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if (listener == null) listener = go.AddComponent<UIEventListener>();
		return listener;
	}
}

public class UIEventTrigger : MonoBehaviour
{
	public static UIEventTrigger current;

	public List<EventDelegate> onClick = new List<EventDelegate>();
	public List<EventDelegate> onPress = new List<EventDelegate>();
	public List<EventDelegate> onRelease = new List<EventDelegate>();

	void OnClick() { Fire(onClick); }
	void OnPress(bool pressed) { Fire(pressed ? onPress : onRelease); }

	void Fire(List<EventDelegate> list)
	{
		if (current != null) return;
		current = this;
		EventDelegate.Execute(list);
		current = null;
	}
}

// A clickable button: runs onClick when enabled, and shows normalSprite/pressedSprite/disabledSprite on its sprite.
public class UIButton : MonoBehaviour
{
	public enum State { Normal, Hover, Pressed, Disabled }

	public static UIButton current;

	public Color defaultColor = Color.white;
	public List<EventDelegate> onClick = new List<EventDelegate>();

	[SerializeField] string mNormalSprite;
	[SerializeField] string mPressedSprite;
	[SerializeField] string mDisabledSprite;
	State mState = State.Normal;
	bool mInitDone = false;
	UISprite mSprite;
	GameObject mTweenTarget;

	void OnInit()
	{
		mInitDone = true;
		if (mTweenTarget == null) mTweenTarget = gameObject;
		mSprite = mTweenTarget.GetComponent<UISprite>();
		if (mSprite != null && string.IsNullOrEmpty(mNormalSprite)) mNormalSprite = mSprite.spriteName;
	}

	public string normalSprite
	{
		get { if (!mInitDone) OnInit(); return mNormalSprite; }
		set
		{
			if (!mInitDone) OnInit();
			mNormalSprite = value;
			if (mState == State.Normal) SetSprite(value);
		}
	}

	public string pressedSprite
	{
		get { if (!mInitDone) OnInit(); return mPressedSprite; }
		set { if (!mInitDone) OnInit(); mPressedSprite = value; if (mState == State.Pressed) SetSprite(value); }
	}

	public string disabledSprite
	{
		get { if (!mInitDone) OnInit(); return mDisabledSprite; }
		set { if (!mInitDone) OnInit(); mDisabledSprite = value; if (mState == State.Disabled) SetSprite(value); }
	}

	// Enabled, and its collider (when it has one) too.
	public bool isEnabled
	{
		get
		{
			if (!enabled) return false;
			Collider col = GetComponent<Collider>();
			return col == null || col.enabled;
		}
		set
		{
			Collider col = GetComponent<Collider>();
			if (col != null) col.enabled = value;
			else enabled = value;
			SetState(value ? State.Normal : State.Disabled, true);
		}
	}

	public State state { get { return mState; } set { SetState(value, false); } }

	public void SetState(State state, bool instant)
	{
		if (!mInitDone) OnInit();
		mState = state;
		if (state == State.Pressed) SetSprite(mPressedSprite);
		else if (state == State.Disabled) SetSprite(mDisabledSprite);
		else SetSprite(mNormalSprite);
	}

	void SetSprite(string sp)
	{
		if (mSprite != null && !string.IsNullOrEmpty(sp) && mSprite.spriteName != sp) mSprite.spriteName = sp;
	}

	void OnPress(bool isPressed)
	{
		if (isEnabled) SetState(isPressed ? State.Pressed : State.Normal, false);
	}

	void OnClick()
	{
		if (current == null && isEnabled)
		{
			current = this;
			EventDelegate.Execute(onClick);
			current = null;
		}
	}
}
