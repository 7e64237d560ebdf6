// The LoadingPage scene's builder.
using UnityEngine;

public static partial class Scenes
{
	static void LoadingPage()
	{
	}
}
