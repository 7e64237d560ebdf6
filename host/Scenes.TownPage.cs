// The TownPage scene's builder: under the UI root, the town (TownManager: the player's buildings at their slots, each
// opening what it holds), the bottom bar (which TownManager shows again when a building closes) and the "MenuCamera"
// that the museum's menus raise.
using UnityEngine;

public static partial class Scenes
{
	static void TownPage()
	{
		GameObject root = new GameObject("UIRoot");
		root.AddComponent<UIRoot>();
		TownManager town = Child(root, new GameObject(), "Town").AddComponent<TownManager>();
		town.BuildingsPrefab = Resources.Load("Prefab/Town/Buildings") as GameObject;
		town.MainMenu = Child(root, MainMenu(), "MainMenu");
		Child(root, new GameObject(), "MenuCamera").AddComponent<Camera>();
	}
}
