namespace IntegrationTest
{
	using UnityEngine;
	using Debug = FixDebug;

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
