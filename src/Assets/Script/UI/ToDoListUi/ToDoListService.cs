/*
 * Opens the to-do list panel in daily or life mode. CheckShowDaily uses the static IsShow flag, so
 * the daily panel opens at most once until CleanDailyDate clears it. EnableDaily wraps the
 * caller's callback so that UserRecordInfo.WatchDaily is set before the callback runs.
 */
using UnityEngine;
using System;

public class ToDoListService
{
		private static bool IsShow = false;
	
		public static void CleanDailyDate ()
		{
				IsShow = false;
		}

		public static void CheckShowDaily (Action phoneEvent = null)
		{
				if (IsShow) {
						return;
				}
				IsShow = true;
		
				EnableDaily (phoneEvent);
		}

		public static void EnableDaily (Action onFinish)
		{
				ToDoListPanelUI panel = CreateToDoListWindow ();
				panel.onFinish = () => {
						UserRecordInfo.WatchDaily = true;
						if (onFinish != null) {
								onFinish ();
						}
				};
				panel.ToDailyMode ();
		}

		public static void EnableLife (Action onFinish)
		{
				ToDoListPanelUI panel = CreateToDoListWindow ();
				panel.onFinish = onFinish;
				panel.ToLifeMode ();
		}
	
		private static ToDoListPanelUI CreateToDoListWindow ()
		{
				GameObject InstantiateObject = GameObject.Instantiate (Resources.Load (
			GlobalResourcesPath.ToDoListPrefab + "ToDoListPanel")) as GameObject;
		
				// The prefab is instantiated without a parent, so these put it at the origin with
				// unit scale.
				InstantiateObject.transform.localPosition = Vector3.zero;
				InstantiateObject.transform.localScale = Vector3.one;
				return InstantiateObject.GetComponent<ToDoListPanelUI> ();
		}
}
