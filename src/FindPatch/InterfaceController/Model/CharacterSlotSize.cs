/// <summary>
/// Byte-backed character slot size, either normal or large, from zero.
/// </summary>
public enum CharacterSlotSize : byte {
	Normal,
	Large
}
