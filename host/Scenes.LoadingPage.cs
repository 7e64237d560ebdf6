// The LoadingPage scene's builder: the loading controller with its loaders (one per target scene, with the proxy
// DAOs that scene reads and its asset-bundle check), the asset-bundle checker, and the tips.
using UnityEngine;

public static partial class Scenes
{
	static void LoadingPage()
	{
		Prefab("Scene/LoadingPage/AssetBundleCheckVersion");
		Prefab("Scene/LoadingPage/TipController");
		Prefab("Scene/LoadingPage/SceneLoadingUIController");
	}
}
