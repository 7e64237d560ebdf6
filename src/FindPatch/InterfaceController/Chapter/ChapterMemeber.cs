/// <summary>
/// Chapter kinds: talk, testroom, selection, or None for no type.
/// </summary>
public enum ChapterType
{
	Talk,
	Testroom,
	Selection,
	None
}
