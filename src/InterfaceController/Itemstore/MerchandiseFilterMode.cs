/// <summary>
/// Merchandise filter for the store: show all items or only hot ones.
/// </summary>
public enum MerchandiseFilterMode
{
	All,
	Hot
}
