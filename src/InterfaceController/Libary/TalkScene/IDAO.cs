/// <summary>
/// 資料DAO
/// </summary>
public interface IDAO
{
	/// <summary>
	/// 讀取資料
	/// </summary>
	void LoadData();
}
