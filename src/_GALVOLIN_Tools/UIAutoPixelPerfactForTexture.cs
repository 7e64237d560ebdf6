/*
 * Texture variant of the auto pixel-perfect base, which compares the texture's pixel dimensions
 * with the widget size recorded in Awake.
 */
using UnityEngine;

[RequireComponent(typeof(UITexture))]
public class UIAutoPixelPerfactForTexture : UIAutoPixelPrefactBase
{
	public UITexture icon;

	protected override void Awake()
	{
		if (icon == null) icon = this.GetComponent<UITexture>();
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
		Texture texture = icon.mainTexture;
		icon.keepAspectRatio = UIWidget.AspectRatioSource.Free;
		icon.MakePixelPerfect();
		
		// Reads the pixel size of mainTexture rather than the widget, so mainTexture must be
		// assigned. Example: a 100x100 default and a 200x100 texture give deltas of -1 and 0.
		float deltaWidth = 1f - ((float)texture.width / defaultWidth);
		float deltaHeight = 1f - ((float)texture.height / defaultHeight);
		
		SetUIWidget(deltaWidth, deltaHeight);		
	}
}
