//負責訂閱資料的事件
public interface IWeakListener
{
	/// <summary>
	/// Implementers react here when the data they subscribe to raises its change event.
	/// </summary>
	void OnDataChangedEvent();
}
