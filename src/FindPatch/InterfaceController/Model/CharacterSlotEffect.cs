/// <summary>
/// Byte-backed character slot effect: none, fade in or fade out.
/// </summary>
public enum CharacterSlotEffect : byte {
	None,
	FadeIn,
	FadeOut
}
