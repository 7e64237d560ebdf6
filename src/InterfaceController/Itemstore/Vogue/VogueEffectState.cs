public enum VogueEffectState
{
	/// <summary>
	/// 燈光
	/// </summary>
	Light,

	/// <summary>
	/// 勝負圖示
	/// </summary>
	ResultIcon,

	/// <summary>
	/// 星星
	/// </summary>
	StarEffect,

	/// <summary>
	/// 聚光燈
	/// </summary>
	Spotlight,

	/// <summary>
	/// 圖示光
	/// </summary>
	IconLight,

	/// <summary>
	/// 粒子
	/// </summary>
	Particles,

	/// <summary>
	/// 落敗者
	/// </summary>
	Loser
}
