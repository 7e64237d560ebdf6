public enum ProxyDAOType
	{
		/// <summary>
		/// 章節資訊--領衣服歷程+留言資訊
		/// </summary>
		ChapterRecord,

		/// <summary>
		/// 擁有的服裝
		/// </summary>
		HavingCloth,

		/// <summary>
		/// 角色擁有的服裝
		/// </summary>
		CharacterCloth,

		/// <summary>
		/// 現有角色狀況
		/// </summary>
		PlayerData,

		/// <summary>
		/// 擁有的主題
		/// </summary>
		HavingTheme,

		/// <summary>
		/// 現在有的手機訊息
		/// </summary>
		Mail,

		/// <summary>
		/// 現在有的好友
		/// </summary>
		Friends,

		/// <summary>
		/// 現在的地圖
		/// </summary>
		PlayerTown,

		/// <summary>
		///會有哪天的日曆紀錄
		/// </summary>
		CalendarRecord,

		/// <summary>
		///現有的今日適合穿著的相關資訊
		/// </summary>
		OutfitMissionRecord,
		
		/// <summary>
		/// 現在約會進度
		/// </summary>
		PlayerDating,

		/// <summary>
		/// 現有成就
		/// </summary>
		AchievementRecord,

		/// <summary>
		/// 現有約會的CG
		/// </summary>
		DatingCG,

		/// <summary>
		/// 現有的道具
		/// </summary>
		HavingItem,

		/// <summary>
		/// 草稿
		/// </summary>
		VogueRequest,
		
		/// <summary>
		/// 時間伺服器
		/// </summary>
		ServerTime
	}
