/// <summary>
/// 訊息類別
/// </summary>
public enum ServerMessageType
{
	/// <summary>
	/// 連線逾時
	/// </summary>
	TimeOut,

	/// <summary>
	/// 訊息
	/// </summary>
	Message,

	/// <summary>
	/// 下載資源中
	/// </summary>
	LoadingResource
}
