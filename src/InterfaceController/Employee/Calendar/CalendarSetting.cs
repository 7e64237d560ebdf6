public enum MonthlyEventType
{
	/// <summary>
	/// 一般
	/// </summary>
	Normal = 1,
		
	/// <summary>
	/// 特殊日
	/// </summary>
	Special = 2
}
