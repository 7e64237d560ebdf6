public enum SceneInfoType
{
	None,
	/// <summary>
	/// 登入場景
	/// </summary>
	Login,
	/// <summary>
	/// 新手教學
	/// </summary>
	InterfaceGuide,
	/// <summary>
	/// 創角教學
	/// </summary>
	CreatePlayer,
	/// <summary>
	/// 首頁
	/// </summary>
	HomePage,
	/// <summary>
	/// 試衣間
	/// </summary>
	Testroom,
	/// <summary>
	/// 商店主頁
	/// </summary>
	Calendar,
	/// <summary>
	/// 故事首頁
	/// </summary>
	StoryPage,
	/// <summary>
	/// 城鎮首頁
	/// </summary>
	TownPage,
	/// <summary>
	/// 故事任務
	/// </summary>
	StoryMission,
	/// <summary>
	/// 約會頁面
	/// </summary>
	DatingPage,
	
	/// <summary>
	/// 讀取頁面
	/// </summary>
	LoadingPage,
}
