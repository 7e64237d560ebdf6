using UnityEngine;




public class DailyUIController
{
	private DailyUI DailyUI;

	public DailyUIController(DailyUI ui)
	{
		this.DailyUI = ui;
	}
	~DailyUIController(){
		DailyUI = null;
	}

    /// <summary>
    /// Clicks the event.
    /// </summary>
	public void ClickEvent()
	{
		ToDoListService.EnableDaily(null);
	}

	public void DisplayUI()
	{
		DailyUI.prompt.UpdateNotifier();
	}

}
