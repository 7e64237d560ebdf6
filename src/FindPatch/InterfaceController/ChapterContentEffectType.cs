/// <summary>
/// Byte-backed chapter content effects: none, fades, and screen or device shakes.
/// </summary>
public enum ChapterContentEffectType : byte
	{
		None,
		FadeIn,
		FadeOut,
		ShakeScreen,
		ShakeDevice
	}
