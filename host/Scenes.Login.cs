// The Login scene's builder: the GameSetting object kept across scenes (audio, asset bundles, Facebook, push), and
// the version check that downloads the static data and logs the device in.
using UnityEngine;

public static partial class Scenes
{
	static void Login()
	{
		Prefab("GameSetting");
		VersionCodeManager version = Prefab("VersionCodeManager").GetComponent<VersionCodeManager>();
		version.appVersion = 1;
		// A value no case of Awake's switch matches: APIConfig.ServerPath stays at the server the host or test pointed
		// it at, never the fixed addresses.
		version.serverPath = (ServerList)(-1);
	}
}
