/*
 * Queues three scene effect commands with no target, using the None, ShakeDevice and FadeOut
 * effects in that order. It then runs them all, and the invoker's callback logs once every command
 * has finished.
 */
using Assets.Script.Application.ChapterContentCommand;
using UnityEngine;

public class CommandTester : MonoBehaviour {
    private void Start() {
        CommandInvoker invorker = new CommandInvoker(OnCommandFinished);
        invorker.AddCommand(new SceneEffectCommand(null, TalkSceneEffectType.None));
        invorker.AddCommand(new SceneEffectCommand(null, TalkSceneEffectType.ShakeDevice));
        invorker.AddCommand(new SceneEffectCommand(null, TalkSceneEffectType.FadeOut));
        
        invorker.ExcecuteAll();
    }

	// Update is called once per frame
	private void Update () 
    {
	
	}

    private void OnCommandFinished() {
        Debug.Log("On all Commmand Excecute over");
    }
}
