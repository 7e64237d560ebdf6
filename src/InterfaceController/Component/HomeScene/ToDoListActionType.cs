public enum ToDoListActionType
	{
		/// <summary>
		/// 初學者任務
		/// </summary>
		BeginnerMission = 1,

		/// <summary>
		/// 給予服裝書
		/// </summary>
		GiveStory = 2,

		/// <summary>
		/// 穿著任務
		/// </summary>
		Outfit = 3,

		/// <summary>
		/// 約會
		/// </summary>
		Dating = 4,

		/// <summary>
		/// 服裝書
		/// </summary>
		Story = 5,

		/// <summary>
		/// 日曆
		/// </summary>
		Calendar = 6,

		/// <summary>
		/// 前往日曆月份
		/// </summary>
		CalendarMonth = 7,

		/// <summary>
		/// 評價今日穿著
		/// </summary>
		CalendarAssess = 8,

		/// <summary>
		/// 閱讀任意章節
		/// </summary>
		ReadStory = 9,

		/// <summary>
		/// 約會閱讀CG
		/// </summary>
		DatingCG = 10,

		/// <summary>
		/// 依照每天約會的印象，有獨立任務
		/// </summary>
		DatingImpression = 11,

		/// <summary>
		/// 有內衣
		/// </summary>
		HaveUnderwear = 12,

		/// <summary>
		/// 有上半身
		/// </summary>
		HaveUpper_body = 13,

		/// <summary>
		/// 有下半身
		/// </summary>
		HaveLower_body = 14,

		/// <summary>
		/// 有套裝
		/// </summary>
		HaveSet = 15,

		/// <summary>
		/// 有外套
		/// </summary>
		HaveCoat = 16,

		/// <summary>
		/// 有鞋子
		/// </summary>
		HaveShoe = 17,

		/// <summary>
		/// 有襪子
		/// </summary>
		HaveSocks = 18,

		/// <summary>
		/// 有包包
		/// </summary>
		HaveBag = 19,

		/// <summary>
		/// 有耳環
		/// </summary>
		HaveEar = 20,

		/// <summary>
		/// 有項鍊
		/// </summary>
		HaveNeck = 21,

		/// <summary>
		/// 有手部配件
		/// </summary>
		HaveHand = 22,

		/// <summary>
		/// 有腰部配件
		/// </summary>
		HaveWaist = 23,

		/// <summary>
		/// 有髮型
		/// </summary>
		HaveHair = 24,

		/// <summary>
		/// 有髮飾
		/// </summary>
		HaveHair_accessories = 25,

		/// <summary>
		/// 有臉型
		/// </summary>
		HaveFace = 26,

		/// <summary>
		/// 有帽子
		/// </summary>
		HaveHat = 27,

		/// <summary>
		/// 全部要有
		/// </summary>
		HaveCloths = 28,

		/// <summary>
		/// 活力度
		/// </summary>
		ActivePoints = 29,

		/// <summary>
		/// 同時穿著幾種服裝
		/// </summary>
		Outfits = 30
	}
