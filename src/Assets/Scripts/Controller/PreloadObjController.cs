/*
 * Holds an inspector-assigned list of prefabs and has no behavior of its own.
 */
using UnityEngine;
using System.Collections.Generic;

public class PreloadObjController : MonoBehaviour {

    public List<GameObject> PreloadPrefab;

}
