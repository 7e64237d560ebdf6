public enum TutorialState
    {
		/// <summary>
		/// 人物動畫
		/// </summary>
		AnimationGuide = 1,
		/// <summary>
		/// 介面導覽
		/// </summary>
		InterfaceGuide = 2,
		/// <summary>
		/// 首頁
		/// </summary>
		HomePage = 3
    }
