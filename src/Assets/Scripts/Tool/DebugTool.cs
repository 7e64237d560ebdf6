/*
 * Debug overlay kept across scenes, with on-screen buttons that force a garbage collection or
 * unload unused assets; a copy that FindObjectOfType does not return destroys itself.
 */
using UnityEngine;

public class DebugTool : MonoBehaviour {

	void Start () {
		Object obj = FindObjectOfType(GetType());
		
		if(obj != null && obj != this){
			Destroy(gameObject);
		}
		
		DontDestroyOnLoad(gameObject);
	}
	
	void Update () {
		
	}
	
	void OnGUI(){
		if(GUI.Button(new Rect(10, 100, 120, 40), "GC")){
			System.GC.Collect();
		}
		
		if(GUI.Button(new Rect(150, 100, 150, 40), "UNLOAD")){
			Resources.UnloadUnusedAssets();
		}
	}
}
