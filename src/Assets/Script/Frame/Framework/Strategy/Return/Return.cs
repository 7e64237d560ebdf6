/*
 * Implements back navigation as a stack. Screens push IReturnStrategy objects onto ReturnStacker,
 * and a ReturnButton pops and runs the newest one. After each push, pop or clear, the main menu
 * state is updated to match the stack and the current scene. The strategies here run a callback,
 * destroy an object, or reload a scene through the loading page.
 */
using System;
using UnityEngine;
using System.Linq;
using System.Collections.Generic;

public class ReturnButton : MonoBehaviour
{
    public ReturnButton(){}
    public void OnReturnCommand()
    {
        ReturnStacker.Return();
    }
}

public class ReturnStacker
{
    public ReturnStacker() {}
    private static List<IReturnStrategy> returnStrategys = new List<IReturnStrategy>();
    
    public static void AddReturnStrategy(IReturnStrategy strategy)
    {
        returnStrategys.Add(strategy);
        // A push always sets the menu to Return without going through UpdateMenuState.
        MainMenuUI.STATE = MenuState.Return;
    }

    public static void Return()
    {
        if (returnStrategys.Count < 1)
            return;

        // Last in, first out: the most recently added strategy is executed, then removed.
        IReturnStrategy strategy = returnStrategys.Last();
        strategy.ExcecuteReturn();
        returnStrategys.Remove(strategy);

        // Frees assets left unreferenced after the return step.
        Resources.UnloadUnusedAssets();
        UpdateMenuState();
    }

    public static void Clear()
    {
        returnStrategys.Clear();
        UpdateMenuState();
    }

    private static void UpdateMenuState()
    {
        string loadedLevel = Application.loadedLevelName;
        if (returnStrategys.Count < 1 && loadedLevel == "HomePage")
            MainMenuUI.STATE = MenuState.Nomarl;
        else if (returnStrategys.Count < 1)
            MainMenuUI.STATE = MenuState.ReturnHome;
        else
            MainMenuUI.STATE = MenuState.Return;
    }
}

public class DelegateRStrategy : IReturnStrategy
{
    private Action onReturn;
    public DelegateRStrategy(Action onReturn)
    {
        this.onReturn = onReturn;
    }

    public void ExcecuteReturn()
    {
        if (onReturn != null)
            onReturn();

        // Cleared after the call, so running this strategy a second time does nothing.
        onReturn = null;
    }
}

public class DestroySelfRStrategy : IReturnStrategy
{
    private GameObject targetObj;
    private Action onReturn;

    public DestroySelfRStrategy(GameObject targetObj, Action onReturn = null)
    {
        this.targetObj = targetObj;
        this.onReturn = onReturn;
    }
    ~DestroySelfRStrategy()
    {
        targetObj = null;
        onReturn = null;
    }

    public void ExcecuteReturn()
    {
        if (onReturn != null)
            onReturn();

        if (targetObj != null)
            UnityEngine.Object.Destroy(targetObj);

        onReturn = null;
    }
}

public class LoadSceneRStrategy : IReturnStrategy
{
	public string sceneName ;
	public LoadSceneRStrategy(string scene = "")
	{
		sceneName = scene ;
		// An empty name captures the scene loaded at construction time, not at return time.
		if( sceneName == string.Empty)
		{
			sceneName = Application.loadedLevelName ;
		}
	}

	public void ExcecuteReturn()
	{
        SceneInfo.LoadNextScene = sceneName;
		Application.LoadLevel ("LoadingPage");
	}
}
