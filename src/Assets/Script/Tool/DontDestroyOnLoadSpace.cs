/*
 * Persists across scenes; a same-named copy that GameObject.Find doesn't return destroys itself.
 */
using UnityEngine;

public class DontDestroyOnLoadSpace : MonoBehaviour {

	void Awake () {
		
		//處裡集合打包器有大量創建自身腳本的問題
		if(GameObject.Find(name) != gameObject){
			Destroy(gameObject);
		}
		
		DontDestroyOnLoad(this);
	}
}
