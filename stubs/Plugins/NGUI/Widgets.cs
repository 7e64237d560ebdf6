// Stand-in of NGUI's drawn widgets (UIBasicSprite, UISprite, UITexture, UILabel) and UIAtlas: they keep what is set on them.
using UnityEngine;

public abstract class UIBasicSprite : UIWidget
{
	[SerializeField] protected float mFillAmount = 1f;

	public float fillAmount { get { return mFillAmount; } set { mFillAmount = Mathf.Clamp01(value); } }
}

/// <summary>
/// The atlas is empty here; unlike NGUI's atlas, it holds no sprite list or material.
/// </summary>
public class UIAtlas : MonoBehaviour { }

public class UISprite : UIBasicSprite
{
	[SerializeField] UIAtlas mAtlas;
	[SerializeField] string mSpriteName;

	public UIAtlas atlas { get { return mAtlas; } set { mAtlas = value; } }

	public string spriteName { get { return mSpriteName; } set { mSpriteName = value; } }
}

public class UITexture : UIBasicSprite
{
	[SerializeField] Texture mTexture;

	public Texture mainTexture { get { return mTexture; } set { mTexture = value; } }

	public override void MakePixelPerfect()
	{
		if (mTexture == null) return;
		int w = mTexture.width, h = mTexture.height;
		if (w < 2 || h < 2) return;
		AspectRatioSource keep = mKeepAspectRatio;
		mKeepAspectRatio = AspectRatioSource.Free;
		width = w;
		height = h;
		mKeepAspectRatio = keep;
	}
}

public class UILabel : UIWidget
{
	public enum Effect { None, Shadow, Outline, Outline8 }

	[SerializeField] string mText = "";
	[SerializeField] Effect mEffectStyle = Effect.None;
	[SerializeField] Color mEffectColor = Color.black;
	[SerializeField] FontStyle mFontStyle = FontStyle.Normal;
	Font mTrueTypeFont;

	public string text { get { return mText; } set { mText = value ?? ""; } }

	public Effect effectStyle { get { return mEffectStyle; } set { mEffectStyle = value; } }

	public Color effectColor { get { return mEffectColor; } set { mEffectColor = value; } }

	public FontStyle fontStyle { get { return mFontStyle; } set { mFontStyle = value; } }

	public Font trueTypeFont { get { return mTrueTypeFont; } set { mTrueTypeFont = value; } }
}
