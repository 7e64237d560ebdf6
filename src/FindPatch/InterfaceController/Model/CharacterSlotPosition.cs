/// <summary>
/// Byte-backed character slot position: left, right or middle, from zero.
/// </summary>
public enum CharacterSlotPosition : byte {
	Left,
	Right,
	Middle
}
