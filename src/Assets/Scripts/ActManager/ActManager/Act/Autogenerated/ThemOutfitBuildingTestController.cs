/*
 * Holds a ThemeOutfitBuildingManager field, a chosen place index and two result flags for a theme
 * outfit building check.
 */
namespace IntegrationTest
{
	using UnityEngine;
	using Debug = mDebug;

	public class ThemOutfitBuildingTestController : MonoBehaviour
	{	
		ThemeOutfitBuildingManager Manager;
		public int ChosePlaceIndex;
		public bool CheckChoseObject;
		public bool CheckTestroomCreated;
	
		void Start ()
		{		
		}
		

		
		void CheckTestroomPrefabCreated()
		{

		}
		
	}
}
