// The DatingPage scene's builder: under the UI root, the date being played (DatingMissionController, its talk's inspector
// values set before its Awake: the background, the character slots, the dialog, the speaker's name, the selector, the
// leave button) from its description (src/Resources/Scene/DatingPage), and, outside that root (which the date's testroom
// hides) and outside the dialog's parent (which the date's end hides), the intimacy bar (DatingBarUIController with
// DatingBarUI): the hearts that the date earned come out under HeartRoot, and a tap on each fills the bar.
using UnityEngine;

public static partial class Scenes
{
	static void DatingPage()
	{
		DatingMissionController date = Prefab("Scene/DatingPage/UIRoot").GetComponentInChildren<DatingMissionController>();
		GameObject barRoot = new GameObject("DatingBar");
		DatingBarUIController bar = barRoot.AddComponent<DatingBarUIController>();
		date.datingBarController = bar;
		bar.datingController = date;
		bar.characterController = date.CharacterController;
		DatingBarUI ui = bar.datingBarUI = barRoot.AddComponent<DatingBarUI>();
		ui.datingBarObj = TeachChild(barRoot.transform, "Bar");
		ui.datingBarObj.SetActive(false);
		ui.expLable = TeachLabel(ui.datingBarObj.transform, "Exp", "");
		ui.datingBar = TeachChild(ui.datingBarObj.transform, "Slider").AddComponent<UISlider>();
		ui.hintObj = TeachLabel(ui.datingBarObj.transform, "Hint", "點擊愛心").gameObject;
		ui.startEffect = TeachChild(barRoot.transform, "StartEffect").AddComponent<ParticleSystem>();
		ui.getEffect = TeachChild(barRoot.transform, "GetEffect").AddComponent<ParticleSystem>();
		bar.heartRoot = TeachChild(barRoot.transform, "HeartRoot").transform;
		bar.heartTarget = ui.datingBar.transform;
		bar.topLeft = TeachChild(barRoot.transform, "TopLeft").transform;
		bar.topLeft.localPosition = new Vector3(-250f, 150f, 0f);
		bar.bottomRight = TeachChild(barRoot.transform, "BottomRight").transform;
		bar.bottomRight.localPosition = new Vector3(250f, -150f, 0f);

		bar.heartObj = HeartTemplate(barRoot.transform);
	}
}
