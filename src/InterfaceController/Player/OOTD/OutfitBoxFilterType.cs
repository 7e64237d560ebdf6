/// <summary>
/// Outfit box filter that has a single value, All, for no filtering.
/// </summary>
public enum OutfitBoxFilterType
{
	All
}
