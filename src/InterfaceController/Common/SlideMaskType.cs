/// <summary>
/// Direction of a sliding mask, either horizontal or vertical, from zero.
/// </summary>
public enum SlideMaskType
{
	Horizontal,
	Vertical
}
