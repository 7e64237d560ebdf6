public enum FeedbackType
{
	/// <summary>
	/// 成功
	/// </summary>
	Success = 1,

	/// <summary>
	/// 已經是好友了
	/// </summary>
	FriendAlready = 2,

	/// <summary>
	/// 自己的好友滿了
	/// </summary>
	FirendFull = 3,

	/// <summary>
	/// 對方的好友滿了
	/// </summary>
	CounterpartFull = 4
}
