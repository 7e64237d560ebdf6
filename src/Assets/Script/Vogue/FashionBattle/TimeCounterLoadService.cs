/*
 * Shows a countdown on the vogue UI for a limited time after an appraisal. LoadTimeCounter
 * compares the server time from the ServerTime proxy DAO with AppraiseTime. While the difference
 * is under TimeInterval, it instantiates the TimeCounter prefab under Root with AppraiseTime set.
 */
using UnityEngine;
using System;
using Assets.Script.DataAccess;

namespace PL.Scene.VogueUI
{
	public class TimeCounterLoadService
	{
		Transform Root;
		DateTime AppraiseTime;
		/// <summary>
		/// 60 * 5 = 300, in the same units TimeCounterDiff returns. A negative difference, where
		/// the server time is before AppraiseTime, also passes the check.
		/// </summary>
		int TimeInterval = 60*5;
		public TimeCounterLoadService (Transform root, DateTime time)
		{
			Root = root;
			AppraiseTime = time;
		}

		~TimeCounterLoadService ()
		{
			Root = null;
		}

		public void LoadTimeCounter ()
		{
			SetTimeCounterAcitve ();
		}
		
		private void SetTimeCounterAcitve ()
		{
			ServerTimeDAO DAO = DAOFactory.GetProxyDAO (ProxyDAOType.ServerTime) as ServerTimeDAO;
			int diff = TimeCounterDiff (DAO.GetTime ());
			if (diff < TimeInterval) {
				GameObject InstantiateObject = GameObject.Instantiate (Resources.Load (GlobalResourcesPath.VoguePrefab + "TimeCounter")) as GameObject;
				TimeCounterController TimeCounter = InstantiateObject.GetComponent<TimeCounterController> ();
				TimeCounter.AppraiseTime = AppraiseTime;
				SetObjTransform (InstantiateObject.transform);
				// Overrides the zero position set by SetObjTransform with a fixed offset under
				// Root.
				InstantiateObject.transform.localPosition = new Vector3(-165f,363f,0f);
			}
		}

		private int TimeCounterDiff (DateTime servertime)
		{
			TimeSpan diff = servertime - AppraiseTime;
			int time = (diff.Hours * (60 * 6)) + (diff.Minutes * 60) + (diff.Seconds);
			return time;
		}

		private void SetObjTransform (Transform target)
		{
			target.parent = Root;
			target.localPosition = Vector3.zero;
			target.localScale = Vector3.one;
		}
	}
}
