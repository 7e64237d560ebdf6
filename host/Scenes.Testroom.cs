// The Testroom scene's builder: the testroom root (TestroomRoot: the wardrobe's style, the loader of the testroom's view
// with the girl, the clothes' types, the background and the buttons), which outfit missions make in other scenes too.
using UnityEngine;

public static partial class Scenes
{
	static void Testroom()
	{
		Prefab(GlobalResourcesPath.TestRoomPrefab + "TestroomRoot");
	}
}
