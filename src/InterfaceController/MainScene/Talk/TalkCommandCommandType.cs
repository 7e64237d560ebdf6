public enum TalkCommandType
{
	/// <summary>
	/// 正常情況
	/// </summary>
	Normal,
	
	/// <summary>
	/// 幕前選項
	/// </summary>
	Selection,
	
	/// <summary>
	/// 約會選項
	/// </summary>
	DatingSelection,

	/// <summary>
	/// 服裝室
	/// </summary>
	Testroom,
	
	/// <summary>
	/// 約會服裝室
	/// </summary>
	DatingTestroom,
	
	/// <summary>
	/// 時間手機
	/// </summary>
	Phone, 
	
	/// <summary>
	/// 對話動作
	/// </summary>
	Action
}
