/// <summary>
/// 店舖型態
/// </summary>
public enum StoreType
{
	/// <summary>
	/// 服飾店
	/// </summary>
	ClothStore,

	/// <summary>
	/// 髮廊
	/// </summary>
	BeautyShop,

	/// <summary>
	/// 沒設定
	/// </summary>
	None
}
