//負責做資料的事件處理
public interface IWeakProvider
{
	//負責訂閱
	void AddEventListener<T>(T inObserver);

	//負責退訂
	void RemoveEventListener<T>(T inObserver);

	//負責執行
	void ExecuteEvent();
}
