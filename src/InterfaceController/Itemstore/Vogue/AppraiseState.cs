public enum AppraiseState
{
	/// <summary>
	/// 第1輪
	/// </summary>
	Round1,

	/// <summary>
	///  第2輪
	/// </summary>
	Round2,

	/// <summary>
	/// 決賽
	/// </summary>
	Final
}
