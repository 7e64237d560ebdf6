/*
 * Opens the settlement screen after joining the vogue stage. LoadSettlement instantiates the
 * settlement prefab without a parent and shows an auto-closing dialog with a fixed success
 * message. It then passes the mission-complete callback and the cloth IDs to the screen's
 * controller.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using PL;
using Assets.Script.DataAccess.DataStruct;
using Assets.Script.DataAccess;

namespace PL.Scene.VogueUI
{
				public class VogueModelSettlementService
				{
						string settlementPrefab = "VogueSettlementUI";

						public VogueModelSettlementService ()
						{
						}

						public void LoadSettlement (Action missionComplete, List<int> clothID)
						{
								GameObject Prefab = (GameObject)Resources.Load (GlobalResourcesPath.VoguePrefab + settlementPrefab);
								GameObject SetObject = (GameObject)GameObject.Instantiate (Prefab);
				
								AutoShutDownDialogFactory Factory = new AutoShutDownDialogFactory (string.Empty, "時尚舞台參加成功", null);
								Factory.CreateDialog ();
				
								VogueSettlementUIController controller = SetObject.GetComponent<VogueSettlementUI> ().VogueSettlementUIController;
								controller.SetSettlementUIControllerData (missionComplete, clothID);
						}
				}
}
