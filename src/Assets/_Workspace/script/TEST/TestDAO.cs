using UnityEngine;
using Assets.Script.DataAccess;

public class TestDAO : MonoBehaviour {
	// Use this for initialization
	void Start () {
       
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
