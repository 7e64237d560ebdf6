/// <summary>
/// Byte-backed talk scene effects: none, fades, shakes, or a CG appearing.
/// </summary>
public enum TalkSceneEffectType : byte
	{
		None,
		FadeIn,
		FadeOut,
		ShakeScreen,
		ShakeDevice,
		CGShowUp
	}
