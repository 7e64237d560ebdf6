// The NewTeach scene's builder: a new player's beginner guide (terms of use, a phone call, creating the player,
// catching hearts), then the guide of the interface, whose end finishes the tutorial. GuideUI switches between the
// two heads; each head copies the first link of its chain under itself and each link copies the next one. The links
// are templates under the inactive object GuideTemplates (Unity's prefabs that the NextObject fields name). Buttons
// carry the handlers their inspector wiring would call, so a plain `tap` on them works.
using UnityEngine;

public static partial class Scenes
{
	static void NewTeach()
	{
		Transform templates = new GameObject("GuideTemplates").transform;
		templates.gameObject.SetActive(false);

		// The interface guide: a greeting that goes on by itself, then a page the player taps away.
		GameObject interface2 = TeachMask(templates, "InterfaceGuide2", false, 3, "這裡是你的房間，點擊畫面開始遊戲", null);
		GameObject interface1 = TeachMask(templates, "InterfaceGuide1", true, 0, "歡迎來到時尚之都！", interface2);

		// Creating the player: opening, phone call, fade-in, the create page, catching hearts.
		GameObject hearts = TeachHeartGuide(templates);
		GameObject create = TeachCreatePlayer(templates, hearts);
		GameObject fadeIn = TeachChild(templates, "FadeIn");
		FadeInController fade = fadeIn.AddComponent<FadeInController>();
		fade.HasDestory = true;
		fade.NextObject = create;
		fadeIn.AddComponent<UITexture>();
		fadeIn.AddComponent<TeachTextureLoader>().teachImageID = 2;
		TweenAlpha alpha = fadeIn.AddComponent<TweenAlpha>();
		alpha.from = 0f;
		alpha.to = 1f;
		alpha.onFinished.Add(new EventDelegate(fade, "FadeInOnFinish"));
		GameObject phone = TeachChild(templates, "PhoneGuide");
		PhoneGuideController phoneGuide = phone.AddComponent<PhoneGuideController>();
		phoneGuide.NextObject = fadeIn;
		phoneGuide.phoneBar = TeachChild(phone.transform, "PhoneBar").AddComponent<UIScrollBar>();
		phoneGuide.phoneBar.value = 0f;
		phoneGuide.phoneBarLabel = TeachLabel(phone.transform, "PhoneBarLabel", "滑動接聽").gameObject;
		GameObject opening = TeachMask(templates, "Opening", false, 1, "點擊畫面繼續", phone);

		GameObject guide = new GameObject("GuideUI");
		GuideUI guideUI = guide.AddComponent<GuideUI>();
		GuideUIController controller = guide.AddComponent<GuideUIController>();
		controller.guideUI = guideUI;
		controller.createPlayerHead = TeachHead<CreatePlayerUIHead>(guide.transform, "CreatePlayerUIHead", opening);
		controller.interfaceFuideHead = TeachHead<InterfaceGuideUIHead>(guide.transform, "InterfaceGuideUIHead", interface1);
		guideUI.createPlayerHead = controller.createPlayerHead.gameObject;
		guideUI.interfaceGuideHead = controller.interfaceFuideHead.gameObject;

		// The terms of use, over the new player's guide.
		GameObject treatyObj = TeachChild(controller.createPlayerHead.transform, "TreatyUI");
		TreatyUI treaty = treatyObj.AddComponent<TreatyUI>();
		treaty.label = TeachLabel(treatyObj.transform, "Label", "");
		TeachButton(TeachLabel(treatyObj.transform, "Agree", "同意").gameObject, treaty, "OnClickAgree");
		TeachButton(TeachLabel(treatyObj.transform, "Cancel", "取消").gameObject, treaty, "OnClickCancel");
	}

	// The create page: model, four icons, twelve constellations, the name and the create button.
	static GameObject TeachCreatePlayer(Transform templates, GameObject next)
	{
		GameObject page = TeachChild(templates, "CreatePlayer");
		CreatePlayerLinkController link = page.AddComponent<CreatePlayerLinkController>();
		link.NextObject = next;
		CreatePlayerController create = page.AddComponent<CreatePlayerController>();
		create.createPlayerLinkController = link;

		GameObject model = TeachChild(page.transform, "Model");
		ModelDressUI modelDress = model.AddComponent<ModelDressUI>();
		modelDress.isLocalPlayer = false;
		modelDress.model = TeachChild(model.transform, "Skeleton").AddComponent<SkeletonRenderer>();
		DressClothUI dressCloth = model.AddComponent<DressClothUI>();
		dressCloth.ModelDressUI = modelDress;

		GameObject icons = TeachChild(page.transform, "PlayerIcons");
		create.PlayerIconController = icons.AddComponent<PlayerIconController>();
		for (int i = 1; i <= 4; i++)
		{
			GameObject icon = TeachChild(icons.transform, "Icon" + i);
			PlayerIconUI iconUI = icon.AddComponent<PlayerIconUI>();
			iconUI.Icon = TeachChild(icon.transform, "Icon").AddComponent<UITexture>();
			iconUI.Chosing = TeachChild(icon.transform, "Chosing").AddComponent<UISprite>();
			iconUI.DressClothUI = dressCloth;
			TeachButton(icon, iconUI, "OnClickEvent");
		}

		// ChoseConstellationController adds each constellation's name to its object's name (Constellation牡羊座...).
		GameObject constellations = TeachChild(page.transform, "Constellations");
		create.ConstellationController = constellations.AddComponent<ChoseConstellationController>();
		create.ConstellationController.constellationObj = constellations;
		for (int i = 1; i <= 12; i++)
		{
			GameObject item = TeachChild(constellations.transform, "Constellation");
			ConstellationItemUIController itemController = item.AddComponent<ConstellationItemUIController>();
			ConstellationItemUI itemUI = item.AddComponent<ConstellationItemUI>();
			itemController.constellationUI = itemUI;
			itemUI.constellationOutLine = TeachChild(item.transform, "OutLine").AddComponent<UISprite>();
			itemUI.constellationName = TeachLabel(item.transform, "Name", "");
			GameObject button = TeachChild(item.transform, "Button");
			button.AddComponent<UISprite>();
			itemUI.constellationButton = TeachButton(button, itemController, "OnClickConstellation");
		}

		GameObject name = TeachChild(page.transform, "PlayerName");
		create.PlayerName = name.AddComponent<UIInput>();
		name.AddComponent<UILabel>();
		TeachButton(TeachLabel(page.transform, "CreateButton", "建立角色").gameObject, create, "ClickCreateButton");
		return page;
	}

	// Catching hearts: each heart tapped flies to the bar; the last one ends the chain.
	static GameObject TeachHeartGuide(Transform templates)
	{
		GameObject page = TeachChild(templates, "HeartGuide");
		HeartGuideUIController hearts = page.AddComponent<HeartGuideUIController>();
		HeartGuideUI ui = page.AddComponent<HeartGuideUI>();
		hearts.heartGuideUI = ui;
		ui.tipLabel = TeachLabel(page.transform, "TipLabel", "");
		ui.expLabel = TeachLabel(page.transform, "ExpLabel", "");
		ui.barSlider = TeachChild(page.transform, "Bar").AddComponent<UISlider>();
		ui.getEffect = TeachChild(page.transform, "GetEffect").AddComponent<ParticleSystem>();
		hearts.heartRoot = TeachChild(page.transform, "HeartRoot").transform;
		hearts.rangeTopLeft = TeachChild(page.transform, "RangeTopLeft").transform;
		hearts.rangeTopLeft.localPosition = new Vector3(-250f, 150f, 0f);
		hearts.rangeBottomRight = TeachChild(page.transform, "RangeBottomRight").transform;
		hearts.rangeBottomRight.localPosition = new Vector3(250f, -150f, 0f);

		hearts.heartObj = HeartTemplate(page.transform);
		return page;
	}

	// The heart's template (inactive): it grows out to a random place; a tap sends it to the bar.
	static GameObject HeartTemplate(Transform parent)
	{
		GameObject holder = TeachChild(parent, "HeartTemplate");
		holder.SetActive(false);
		GameObject heart = TeachChild(holder.transform, "Heart");
		heart.AddComponent<UISprite>().spriteName = "heart";
		HeartObjController heartController = heart.AddComponent<HeartObjController>();
		heartController.tweenPosition = heart.AddComponent<TweenPosition>();
		heartController.tweenScale = heart.AddComponent<TweenScale>();
		heartController.tweenPosition2 = heart.AddComponent<TweenPosition>();
		heartController.tweenPosition2.to = new Vector3(0f, 300f, 0f);
		heartController.tweenPosition2.duration = 0.3f;
		heartController.tweenPosition.enabled = heartController.tweenScale.enabled = heartController.tweenPosition2.enabled = false;
		TeachButton(heart, heartController, "GetHeartEvent");
		return heart;
	}

	// A page of the guide: tapped away (OnClickEvent) or going on by itself, with a teach picture (static_teach_image).
	static GameObject TeachMask(Transform templates, string name, bool autoLink, int imageID, string text, GameObject next)
	{
		GameObject page = TeachChild(templates, name);
		MaskGuideController mask = page.AddComponent<MaskGuideController>();
		mask.AutoLink = autoLink;
		mask.NextObject = next;
		if (imageID > 0)
		{
			GameObject image = TeachChild(page.transform, "TeachImage");
			image.AddComponent<UITexture>();
			image.AddComponent<TeachTextureLoader>().teachImageID = imageID;
		}
		TeachLabel(page.transform, "Label", text);
		if (!autoLink) TeachButton(page, mask, "OnClickEvent");
		return page;
	}

	static T TeachHead<T>(Transform parent, string name, GameObject first) where T : BeginnerGuideHead
	{
		GameObject go = TeachChild(parent, name);
		go.SetActive(false);
		T head = go.AddComponent<T>();
		head.Root = go.transform;
		head.NextObject = first;
		return head;
	}

	static GameObject TeachChild(Transform parent, string name)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		return go;
	}

	static UILabel TeachLabel(Transform parent, string name, string text)
	{
		UILabel label = TeachChild(parent, name).AddComponent<UILabel>();
		label.text = text;
		return label;
	}

	static UIButton TeachButton(GameObject go, MonoBehaviour target, string method)
	{
		UIButton button = go.AddComponent<UIButton>();
		button.onClick.Add(new EventDelegate(target, method));
		return button;
	}
}
