/*
 * Keeps the listed objects inactive until DAONetworkLoader reports all data loaded, then
 * unsubscribes and turns them on one per frame.
 */
using UnityEngine;
using System.Collections;

public class GameObjectLoader : MonoBehaviour {

	public GameObject[] loadGameObj; 
	void Awake(){
		DAONetworkLoader.OnFinshed += OnDAOLoaded;
		foreach (GameObject item in loadGameObj) {
			item.SetActive(false);		
		}
	}


	void OnDAOLoaded(){
		DAONetworkLoader.OnFinshed -= OnDAOLoaded;
		StartCoroutine(LoadGameObject());
	}

	IEnumerator LoadGameObject(){
		foreach (GameObject item in loadGameObj) {
			item.SetActive(true);		
			yield return null;
		}
	}

}
