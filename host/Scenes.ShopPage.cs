// The ShopPage scene's builder (LeaveIntoShopService): under the UI root, the apparel store that LoadApparelService
// loads (the ApparelRoot prefab: the player's coins and diamonds, the wardrobes, the store view) and the bottom bar.
using UnityEngine;

public static partial class Scenes
{
	static void ShopPage()
	{
		GameObject root = new GameObject("UIRoot");
		root.AddComponent<UIRoot>();
		Child(root, Prefab("Prefab/TestRoom/ApparelRoot"), "ApparelRoot");
		Child(root, MainMenu(), "MainMenu");
	}
}
