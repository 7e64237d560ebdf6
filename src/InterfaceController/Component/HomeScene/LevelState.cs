public enum LevelState
{
	/// <summary>
	/// 沒有狀態
	/// </summary>
	None,

	/// <summary>
	/// 進入新關卡
	/// </summary>
	EnterLevel,

	/// <summary>
	/// 升級
	/// </summary>
	NextLevel
}
