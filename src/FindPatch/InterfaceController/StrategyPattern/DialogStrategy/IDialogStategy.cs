/// <summary>
/// Strategy whose single method displays a dialog's UI when called.
/// </summary>
public interface IDialogStategy
	{
		void DispalyUI();
	}
