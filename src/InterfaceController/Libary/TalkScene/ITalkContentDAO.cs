using System.Collections.Generic;


/// <summary>
/// TalkContentDAO
/// </summary>
public interface ITalkContentDAO
{

	/// <summary>
	/// 讀取資料
	/// </summary>
	/// <param name="filePath">對話檔案路徑</param>
	void LoadData(string filePath);
	void LoadDataByResourcePath(string filePath);

	/// <summary>
	/// 第一句
	/// </summary>
	TalkContent First();

	/// <summary>
	/// 最後一句
	/// </summary>
	/// <returns>The last.</returns>
	TalkContent Last();

	/// <summary>
	/// 找出指定位置的TalkContent
	/// </summary>
	/// <param name="index">位置</param>
	TalkContent Find(int index);

	/// <summary>
	/// 找出指定位置的上一個 TalkContent
	/// </summary>
	/// <param name="index">指定位置</param>
	TalkContent FindPrevBy(int index);
	
	
	/// <summary>
	/// 找出指定位置的下一個 TalkContent
	/// </summary>
	/// <param name="index">指定位置</param>
	TalkContent FindNextBy(int index);
	


	/// <summary>
	/// 找出指定範圍以下的值，用來做Go Before的動作
	/// </summary>
	/// <param name="index">被掃描的範圍</param>
	List<TalkContent> SelectBeforeIndex(int index);
	

	/// <summary>
	/// 回傳Log的內容
	/// </summary>
	List<TalkContent> LogList();
}
