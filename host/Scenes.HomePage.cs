// The HomePage scene's builder: under the UI root, the home page (HomePageUIController: coins, e-currency,
// background, the phone's calls), its top panel (CharacterPanelUI), the mascot's notice (NoticeUI), the bottom
// bar (MainMenuUI with MenuNotifier), the TopPanel (DailyUI, ADButtonController), the girl's model and the love
// bottle. Buttons call what their inspector wiring would.
using UnityEngine;

public static partial class Scenes
{
	static void HomePage()
	{
		GameObject root = new GameObject("UIRoot");
		root.AddComponent<UIRoot>();
		GameObject page = Child(root, Prefab("HomePageUIController"), "HomePage");
		root.AddComponent<SwitchUIRootController>();
		// The top-up buttons beside the coins and the diamonds.
		HomePageUIController home = page.GetComponent<HomePageUIController>();
		Button(home.HomePageUI.playerCoin, home, "OnPuchaseCointEvent");
		Button(home.HomePageUI.playereCurrency, home, "OnPuchaseBankEvent");

		CharacterPanelUI panel = Child(page, Prefab("CharacterPanelUI"), "CharacterPanel").GetComponent<CharacterPanelUI>();
		Button(panel.Profile, panel, "OnProfileClick");
		Button(panel.Testroom, panel, "OnTestroomCleckEvent");
		Button(panel.Mail, panel, "OnMailClickEvent");
		Button(panel.Social, panel, "OnSocialClickEvent");
		Button(panel.Option, panel, "OnOptionClickEvent");
		Button(Child(panel.gameObject, new GameObject(), "OutfitBox").AddComponent<UISprite>(), panel, "OnOutfitBoxClickEvent");
		// The CG album: PhotoController opens it; StoryCGUnchecker's New mark shows while a CG held is not seen yet.
		StoryCGUnchecker cgUnchecker = panel.CGCollection.gameObject.AddComponent<StoryCGUnchecker>();
		cgUnchecker.Notifier = Child(panel.CGCollection.gameObject, new GameObject(), "New");
		PhotoController photo = panel.CGCollection.gameObject.AddComponent<PhotoController>();
		photo.storyCGUnchecker = cgUnchecker;
		Button(panel.CGCollection, photo, "CGphoto");

		NoticeUI notice = Child(page, Prefab("NoticeUI"), "Notice").GetComponent<NoticeUI>();
		Button(notice.mascotUI, notice, "ClickMascotUIEvent");

		Child(page, MainMenu(), "MainMenu");

		// The top panel (the daily list's button with its prompt, the AD button), the girl's model and the love
		// bottle, which the player's info page moves and hides.
		GameObject top = Child(page, new GameObject(), "TopPanel");
		DailyUI daily = Child(top, new GameObject(), "DailyUI").AddComponent<DailyUI>();
		daily.gameObject.AddComponent<BoxCollider>();
		ToDoListUnchecker prompt = Child(daily.gameObject, new GameObject(), "prompt").AddComponent<ToDoListUnchecker>();
		prompt.type = ToDoListType.Daily;
		prompt.Notifier = Child(prompt.gameObject, new GameObject(), "Notifier");
		daily.prompt = prompt;
		ADButtonController ad = Child(top, new GameObject(), "ADButton").AddComponent<ADButtonController>();
		Button(ad, ad, "OnClickAD");
		Child(Child(page, new GameObject(), "Model"), new GameObject(), "Model_Snow");
		Child(page, new GameObject(), "LoveBottle");
	}

	// The bottom bar of the scenes: home (top-up on the home page, back elsewhere), diary, story, city and dating
	// (each through LoadingPage), with MenuNotifier's hints.
	static GameObject MainMenu()
	{
		GameObject bar = Prefab("MainMenuUI");
		MainMenuUI menu = bar.GetComponent<MainMenuUI>();
		GameObject home = menu.HomePageSprite.gameObject;
		home.AddComponent<UIButton>();
		home.AddComponent<HomeButtonUI>().label = Child(home, new GameObject(), "label").AddComponent<UILabel>();
		Button(menu.HomePageSprite, menu, "OnHomePageClickEvent");
		Button(menu.DiaryPageSprite, menu, "OnDiaryPageClickEvent");
		Button(menu.StoryPageSprite, menu, "OnStoryPageClickEvent");
		Button(menu.CityPageSprite, menu, "OnCityPageClickEvent");
		Button(menu.DatingPageSprite, menu, "OnDatingCartePageClickEvent");
		Child(bar, Prefab("MenuNotifier"), "MenuNotifier");
		return bar;
	}

	static GameObject Child(GameObject parent, GameObject child, string name)
	{
		child.name = name;
		child.transform.parent = parent.transform;
		return child;
	}

	// A tap on the widget's object calls the target's method.
	static void Button(Component widget, MonoBehaviour target, string method)
	{
		UIButton button = widget.GetComponent<UIButton>() ?? widget.gameObject.AddComponent<UIButton>();
		button.onClick.Add(new EventDelegate(target, method));
	}
}
