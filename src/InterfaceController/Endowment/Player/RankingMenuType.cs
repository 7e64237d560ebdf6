public enum RankingMenuType
{
	/// <summary>
	/// 章節
	/// </summary>
	Story,
		
	/// <summary>
	/// 主題
	/// </summary>
	Theme, 
		
	/// <summary>
	/// 特別日
	/// </summary>
	Calendar,
		
	/// <summary>
	/// 主題選單
	/// </summary>
	Theme_S 

}
