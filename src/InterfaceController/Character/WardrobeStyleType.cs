/// <summary>
/// Byte-backed wardrobe style: testroom, apparel shop, hair shop or vogue.
/// </summary>
public enum WardrobeStyleType : byte
{
	Testroom,
	ApparelShop,
	HairShop,
	Vogue
}
