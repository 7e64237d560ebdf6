/// <summary>
/// Service state.
/// </summary>
public enum PlayServicesState
{
	/// <summary>
	/// 支援 Android
	/// </summary>
	SUPPROT,
	
	/// <summary>
	/// 需要安裝 Google play services
	/// </summary>
	NEED_PLAY_SERVICE,
	
	/// <summary>
	/// 不支援 Android
	/// </summary>
	UNSUPPORT
}
