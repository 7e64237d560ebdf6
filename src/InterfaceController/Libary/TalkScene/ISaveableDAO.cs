/// <summary>
	/// 保存DAO
/// </summary>
	public interface ISaveableDAO:IDAO 
	{	
		/// <summary>
		/// 保存資料
		/// </summary>
		void SaveData();
	}
