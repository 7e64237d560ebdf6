/*
 * Keeps a reference to the notice UI and, on a click, starts a notice-loading service that is
 * given the finish callback.
 */
using UnityEngine;
using System;

public class NoticeController
{
	private NoticeUI NoticeUI;

	public NoticeController(NoticeUI ui)
	{
		this.NoticeUI = ui;
	}

	~NoticeController()
	{
		this.NoticeUI = null;
	}

	public void ClickEvent(Action onFinish)
	{
		LoadNoticeService service = new LoadNoticeService(onFinish);
	}
}
