/// <summary>
	/// Talk content type.
	/// </summary>
	public enum TalkContentType
	{
		/// <summary>
		/// 一般
		/// </summary>
		Normal,

		/// <summary>
		/// 選項
		/// </summary>
		Selection,

		/// <summary>
		///  約會選項
		/// </summary>
		DatingSelection,

		/// <summary>
		/// Testroom is in the talk.
		/// </summary>
		Testroom,

		/// <summary>
		/// Phone is in the talk.
		/// </summary>
		Phone,
		Action
	}
