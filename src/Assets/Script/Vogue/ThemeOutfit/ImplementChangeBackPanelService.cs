/*
 * Shows a saved message and opens the background change panel for an outfit mission reward. The
 * constructor stores the reward, the mission, the callback and the UIRoot transform, then calls
 * ImplementProduce. ImplementProduce shows an auto-closing dialog and instantiates the panel under
 * UIRoot with that data.
 */
using System;
using UnityEngine;
using PL;
using Assets.Script.DataAccess.DataStruct;
using Assets.Script.DataAccess;

namespace PL.Scene.VogueUI
{
		public class ImplementChangeBackPanelService
		{
				string PrefabName = "ChangeBackground";
				OutfitMissionReward OutfitMissionReward;
				OutfitMission OutfitMissionData;
				Transform UIRoot;
				Action Onfinish;

				public ImplementChangeBackPanelService (UIRoot uiRoot, OutfitMissionReward reward, OutfitMission outfitmsission, Action Onfinish)
				{
						UIRoot = uiRoot.gameObject.transform;
						OutfitMissionReward = reward;
						OutfitMissionData = outfitmsission;
						this.Onfinish = Onfinish;
						// Runs during construction, so creating the service is enough to show the
						// dialog and the panel; calling ImplementProduce again creates a second
						// pair.
						ImplementProduce ();
				}
		
				public void ImplementProduce ()
				{
						CreateDiloag ();
						LoadPrefab ();
				}
		
				private void CreateDiloag ()
				{
						AutoShutDownDialogFactory Factory = new AutoShutDownDialogFactory (string.Empty, "成功儲存到穿搭日記中！", null);
						Factory.CreateDialog ();
				}
		
				private void LoadPrefab ()
				{
						GameObject InstantiateObject = GameObject.Instantiate (Resources.Load (
				GlobalResourcesPath.TownPrefab + PrefabName)) as GameObject;
						ChangerBackPanelController controller = InstantiateObject.GetComponent<ChangerBackPanelController> ();
						InitNGUITransform (InstantiateObject);
						RegisterOnfinishEvent (controller);
				}

				private void RegisterOnfinishEvent (ChangerBackPanelController controller)
				{
						controller.SetData (Onfinish, OutfitMissionReward, OutfitMissionData);
				}
		
				private void InitNGUITransform (GameObject target)
				{
						// Setting the parent keeps the world position, so the prefab's local
						// position is saved first and restored after reparenting.
						Vector3 old = target.transform.localPosition;
						target.transform.parent = UIRoot;
						target.transform.localPosition = old;
						target.transform.localScale = Vector3.one;
				}
		}
}
