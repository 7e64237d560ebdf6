/// <summary>
/// Main menu strategy; each implementation runs one action in Execute.
/// </summary>
public interface IMainMenuStrategy 
	{
		void Execute();
	}
