/*
 * Builds the scroll view items for theme outfit places. CreateItem loads the place prefab and
 * sizes the scroll view from the height of the prefab's sprite. It then instantiates and places
 * one copy per requested item, and lays them all out on the grid.
 */
using UnityEngine;
using System.Collections.Generic;
using PL;
using PL.Scene.Town;

namespace PL.Scene.VogueUI
{
		public class CreateOutfitPlaceService : CreateItemBaseForScrollView<OutfitPlaceDisplayer>
		{
				string PrefabName = "ThemeOutfitPlace";
		
				public CreateOutfitPlaceService (UIScrollView sv, GameObject root): base (sv, root)
				{
				}

				public override List<OutfitPlaceDisplayer> CreateItem (int number)
				{
						List<OutfitPlaceDisplayer> result = new List<OutfitPlaceDisplayer> ();
						GameObject prefab = Resources.Load (GlobalResourcesPath.TownPrefab + PrefabName) as GameObject;
						float item_height = prefab.GetComponent<UISprite> ().localSize.y;
						SetScrollView (item_height, number, false);

						for (int i=0; i<number; i++) {
								GameObject InstantiateObject = GameObject.Instantiate (prefab) as GameObject;
								SetItemTransform (InstantiateObject);
								result.Add (InstantiateObject.GetComponent<OutfitPlaceDisplayer> ());
						}
						// Grid spacing is the item height plus 10, starting at (0, 350, 0); for
						// example, a sprite 120 high gives 130.
						SetUIGrid (item_height + 10, new Vector3 (0, 350, 0));
						return result;
				}
		}
}
