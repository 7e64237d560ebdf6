// The Calendar scene's builder: under the UI root, the diary calendar (CalendarUIController with CalendarUI: the tickets
// left and the hint; the months side by side under Months, which Former and Next slide) and the bottom bar. A month and a
// day's page are templates under the inactive object CalendarTemplates, as NewTeach's: CalendarItem (the month's title
// and 42 day cells, Day0 to Day41, a week a row from Sunday; a tap on a cell calls OnClickEvent) and CalendarPlayItem (the
// day's mission: its unplayed or played page, Dress and Reference).
using UnityEngine;

public static partial class Scenes
{
	static void Calendar()
	{
		GameObject root = new GameObject("UIRoot");
		root.AddComponent<UIRoot>();
		Transform templates = new GameObject("CalendarTemplates").transform;
		templates.gameObject.SetActive(false);

		GameObject page = TeachChild(root.transform, "Calendar");
		CalendarUIController calendar = page.AddComponent<CalendarUIController>();
		calendar.calendarUI = page.AddComponent<CalendarUI>();
		calendar.calendarUI.ticketLabel = TeachLabel(page.transform, "Tickets", "");
		calendar.calendarUI.messageLabel = TeachLabel(page.transform, "Message", "");
		GameObject months = TeachChild(page.transform, "Months");
		calendar.itemRoot = months.transform;
		calendar.tweenSilder = page.AddComponent<TweenSilderController>();
		calendar.tweenSilder.tweenPosition = months.AddComponent<TweenPosition>();
		calendar.tweenSilder.tweenPosition.enabled = false;
		TeachButton(TeachLabel(page.transform, "Former", "上個月").gameObject, calendar.tweenSilder, "SlideFormer");
		TeachButton(TeachLabel(page.transform, "Next", "下個月").gameObject, calendar.tweenSilder, "SlideNext");
		calendar.calendarItem = CalendarMonth(templates);
		calendar.calendarPlayItem = CalendarPlay(templates);
		Child(root, MainMenu(), "MainMenu");
	}

	static GameObject CalendarMonth(Transform templates)
	{
		GameObject month = TeachChild(templates, "CalendarItem");
		GameObject days = TeachChild(month.transform, "Days");
		for (int i = 0; i < 42; i++)
		{
			GameObject cell = TeachChild(days.transform, "Day" + i);
			CalendarDayUI dayUI = cell.AddComponent<CalendarDayUI>();
			dayUI.dateLabel = TeachLabel(cell.transform, "Date", "");
			dayUI.titleLabel = TeachLabel(cell.transform, "Title", "");
			dayUI.scoreSprite = TeachChild(cell.transform, "Score").AddComponent<UISprite>();
			dayUI.outLineObj = TeachChild(cell.transform, "OutLine");
			dayUI.maskObj = TeachChild(cell.transform, "Mask");
			dayUI.outLineObj.SetActive(false);
			dayUI.maskObj.SetActive(false);
			CalendarDayUIController day = cell.AddComponent<CalendarDayUIController>();
			day.calendarDayUI = dayUI;
			TeachButton(cell, day, "OnClickEvent");
		}
		CalendarItemUIController controller = month.AddComponent<CalendarItemUIController>();
		controller.calendarItemUI = month.AddComponent<CalendarItemUI>();
		controller.calendarItemUI.dateLabel = TeachLabel(month.transform, "Date", "");
		controller.dayUIRoot = days.transform;
		return month;
	}

	// The day's page: the unplayed one (date, title, content, plays left) and the played one (the same, the score and
	// the outfit of the record on its background).
	static GameObject CalendarPlay(Transform templates)
	{
		GameObject play = TeachChild(templates, "CalendarPlayItem");
		CalendarPlayUIController controller = play.AddComponent<CalendarPlayUIController>();
		controller.unplayUI = CalendarPage<CalendarUnPlayUI>(play.transform, "UnPlay");
		CalendarPlayedUI played = controller.playedUI = CalendarPage<CalendarPlayedUI>(play.transform, "Played");
		played.scoreSprite = TeachChild(played.transform, "Score").AddComponent<UISprite>();
		played.modelBackground = TeachChild(played.transform, "Background").AddComponent<UITexture>();
		played.model = TeachChild(played.transform, "Model").AddComponent<ModelDressUI>();
		played.model.isLocalPlayer = false;
		played.model.model = TeachChild(played.model.transform, "Skeleton").AddComponent<SkeletonRenderer>();
		TeachButton(TeachLabel(play.transform, "Dress", "換裝").gameObject, controller, "OnClickDress");
		TeachButton(TeachLabel(play.transform, "Reference", "參考").gameObject, controller, "OnClickReference");
		return play;
	}

	static T CalendarPage<T>(Transform parent, string name) where T : CalendarUnPlayUI
	{
		T ui = TeachChild(parent, name).AddComponent<T>();
		ui.dateLabel = TeachLabel(ui.transform, "Date", "");
		ui.titleLabel = TeachLabel(ui.transform, "Title", "");
		ui.contentLabel = TeachLabel(ui.transform, "Content", "");
		ui.countLabel = TeachLabel(ui.transform, "Count", "");
		return ui;
	}
}
