/*
 * Resets a transform's local position to zero and scale to one, reparenting it first when a parent
 * is given.
 */
using UnityEngine;

public class GameObjectTool{

	public static void SetGameObjetTransform(Transform target,Transform parent = null){
		if(parent != null){
			target.parent = parent;
		}
		target.localPosition = Vector3.zero;
		target.localScale = Vector3.one;
	}
}
