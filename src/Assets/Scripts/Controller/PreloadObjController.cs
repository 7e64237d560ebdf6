using UnityEngine;
using System.Collections.Generic;
using PL.Asset;

public class PreloadObjController : MonoBehaviour {

    public List<GameObject> PreloadPrefab;

}
