/// <summary>
/// Strategy whose single method fires a dialog event when called.
/// </summary>
public interface IDialogEventStategy
	{
		void EventTrigger();
	}
