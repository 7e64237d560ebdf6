// The StoryMission scene's builder: under the UI root, the chapter being played (StoryMissionController, its inspector
// values set before its Awake: the dialog, the speaker's name, three character slots, the background, the selector with
// its SelectionUI template, the skip button) and the leave button (CreateLeaveLevelDialog), from its description
// (src/Resources/Scene/StoryMission).
using UnityEngine;

public static partial class Scenes
{
	static void StoryMission()
	{
		Prefab("Scene/StoryMission/UIRoot");
	}
}
