/*
 * Goes to HomePage through LoadingPage after clearing the return stack, unless HomePage is already
 * the pending scene.
 */
using UnityEngine;

public class BackToHomePageStrategy : IMainMenuStrategy
{
    public void Execute()
    {
        if (SceneInfo.LoadNextScene != "HomePage")
        {
            ReturnStacker.Clear();
            SceneInfo.LoadNextScene = "HomePage";
            Application.LoadLevel("LoadingPage");
        }
    }
}
