/// <summary>
/// Byte-backed talk screen effect, either none or a snowing effect.
/// </summary>
public enum TalkScreenEffectType : byte
	{
		None,
		Snowing
	}
