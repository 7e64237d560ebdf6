using UnityEngine;
using System;




public class LifeUIController
{
	private LifeUI LifeUI;

	public LifeUIController(LifeUI ui)
	{
		this.LifeUI = ui;
	}
	~LifeUIController(){
		LifeUI = null;
	}

	public void ClickEvent(Action onFinish)
	{
		ToDoListService.EnableLife(onFinish);
	}

	public void DisplayUI()
	{
		LifeUI.prompt.UpdateNotifier();
	}

}
