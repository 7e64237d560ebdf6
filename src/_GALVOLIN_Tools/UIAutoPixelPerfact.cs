/*
 * Sprite variant of the auto pixel-perfect base. It records the sprite's designed size and then
 * compares it with the sprite's native size after MakePixelPerfect.
 */
using UnityEngine;

[RequireComponent(typeof(UISprite))]
public class UIAutoPixelPerfactForSprite : UIAutoPixelPrefactBase
{	
	public UISprite icon;

	protected override void Awake()
	{
		// Widget and the default size must be set before base.Awake, which logs an error when
		// Widget is missing.
		if (icon == null) icon = this.GetComponent<UISprite>();
		Widget = icon.GetComponent<UIWidget>();

		defaultWidth = icon.width;
		defaultHeight = icon.height;

		base.Awake();
	}	

	protected override void Start()
	{		
		base.Start();
	}

	public override void MakePixelPerfact()
	{
		UISprite sprite = icon;
		icon.keepAspectRatio = UIWidget.AspectRatioSource.Free;
		icon.MakePixelPerfect();

		// Both deltas compare the sprite's size after MakePixelPerfect with the size recorded in
		// Awake.
		float deltaWidth = 1f - ((float)sprite.width / defaultWidth);
		float deltaHeight = 1f - ((float)sprite.height / defaultHeight);
		
		SetUIWidget(deltaWidth, deltaHeight);		
	}
}
