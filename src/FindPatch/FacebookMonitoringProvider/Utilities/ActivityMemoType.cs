[System.Serializable]
public enum ActivityMemoType
{
	/// <summary>
	/// 時裝局
	/// </summary>
	Fashion = 0,

	/// <summary>
	/// 特別日
	/// </summary>
	Special = 1,

	/// <summary>
	/// 日曆
	/// </summary>
	Calendar = 2,

	/// <summary>
	/// 商店
	/// </summary>
	Store = 3
}
