// The DatingCarte scene's builder: under the UI root, a carte per character, Carte1 to Carte4 (DatingCharacterUIDisplayer:
// a tap starts a date), each with its bubble (shown at full love energy), its CG button (the album; DatingCGUnchecker's
// New mark shows while a CG or piece held is not seen yet) and its gift-box button, and the bottom bar. The cartes are
// built inactive, so that each displayer's Awake finds its character.
using UnityEngine;

public static partial class Scenes
{
	static void DatingCarte()
	{
		GameObject root = new GameObject("UIRoot");
		root.AddComponent<UIRoot>();
		GameObject cartes = TeachChild(root.transform, "DatingCarte");
		cartes.SetActive(false);
		for (int id = 1; id <= 4; id++)
		{
			GameObject carte = TeachChild(cartes.transform, "Carte" + id);
			carte.AddComponent<UISprite>().spriteName = "dating_" + id;
			DatingCharacterUIDisplayer displayer = carte.AddComponent<DatingCharacterUIDisplayer>();
			displayer.CharacterID = id;
			displayer.bubble = TeachChild(carte.transform, "Bubble").AddComponent<UISprite>();
			GameObject cg = TeachChild(carte.transform, "CG");
			TeachButton(cg, displayer, "OnClickCG");
			DatingCGUnchecker unchecker = cg.AddComponent<DatingCGUnchecker>();
			unchecker.CharacterID = id;
			unchecker.Notifier = TeachChild(cg.transform, "New");
			TeachButton(TeachChild(carte.transform, "GiftBox"), displayer, "OnClickGiftBox");
		}
		cartes.SetActive(true);
		Child(root, MainMenu(), "MainMenu");
	}
}
