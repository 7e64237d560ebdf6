// The scenes the game loads: one builder each, creating that scene's root objects with the real controllers and
// the inspector values they need, as Unity's scene files would (objects come by the prefab rule where it fits).
using UnityEngine;

public static partial class Scenes
{
	public static void Register()
	{
		HostLoop.RegisterScene("Login", Login);
		HostLoop.RegisterScene("LoadingPage", LoadingPage);
		HostLoop.RegisterScene("HomePage", HomePage);
		HostLoop.RegisterScene("NewTeach", NewTeach);
		HostLoop.RegisterScene("ShopPage", ShopPage);
		HostLoop.RegisterScene("Testroom", Testroom);
		HostLoop.RegisterScene("TownPage", TownPage);
		HostLoop.RegisterScene("StoryPage", StoryPage);
		HostLoop.RegisterScene("StoryMission", StoryMission);
		HostLoop.RegisterScene("Calendar", Calendar);
		HostLoop.RegisterScene("DatingCarte", DatingCarte);
		HostLoop.RegisterScene("DatingPage", DatingPage);
	}

	// An object made from the prefab at that resources path, named as in a scene file (no "(Clone)").
	static GameObject Prefab(string path)
	{
		GameObject go = Object.Instantiate(Resources.Load(path)) as GameObject;
		go.name = go.name.Replace("(Clone)", "");
		return go;
	}
}
