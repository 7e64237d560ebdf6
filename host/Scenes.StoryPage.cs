// The StoryPage scene's builder: under the UI root, the story page (StoryPageUIController: the top bar with the story
// points and hearts, the story covers, the chapter list of the story chosen, the hint) from its description
// (src/Resources/Scene/StoryPage), and the bottom bar. The covers and the chapter list's pages come from the templates
// under Prefab/Chapterlist (CoverUI, ChapterItem: seven chapter tabs a page).
using UnityEngine;

public static partial class Scenes
{
	static void StoryPage()
	{
		GameObject root = Prefab("Scene/StoryPage/UIRoot");
		Child(root, MainMenu(), "MainMenu");
	}
}
