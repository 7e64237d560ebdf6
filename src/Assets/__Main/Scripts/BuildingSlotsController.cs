/*
 * Exposes a public list of TownBuildingDisplayer components for other scripts.
 */
using System.Collections.Generic;
using UnityEngine;

public class BuildingSlotsController : MonoBehaviour {

	public List<TownBuildingDisplayer> DisplayerList;
	

}
