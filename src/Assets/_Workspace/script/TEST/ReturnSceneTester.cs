/*
 * In Awake, registers a return strategy that loads the HomePage scene.
 */
using UnityEngine;

public class ReturnSceneTester : MonoBehaviour
{
    private void Awake()
    {
        ReturnStacker.AddReturnStrategy(new LoadSceneRStrategy("HomePage"));
    }
}
