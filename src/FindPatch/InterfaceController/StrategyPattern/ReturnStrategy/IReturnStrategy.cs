/// <summary>
/// Return strategy; each implementation runs one return action when invoked.
/// </summary>
public interface IReturnStrategy
	{
		void ExcecuteReturn();
	}
