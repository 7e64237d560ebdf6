/// <summary>
/// Byte-backed chapter screen effects: none, snowing, or screen and device shake.
/// </summary>
public enum ChapterScreenEffectType : byte
	{
		None,
		Snowing,
		ShakeScreen,
		ShakeDevice
	}
