/*
 * Runs a knockout of contestants two at a time on the caller's list. Each LoadContestantsProduce
 * call takes the first two entries out of CurrentContestants and hands them to a contestants UI
 * parented under Root. When fewer than two remain, the remaining one is reported as the winner
 * with a null loser. Both paths end in AppraiseOnFinish, which receives the winner and the loser.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using Assets.Script.DataAccess;
using Assets.Script.DataAccess.DataStruct;

namespace PL.Scene.VogueUI
{
	public class ContestantsResultService
	{
		Transform Root;
		/// <summary>
		/// This is the caller's list itself, not a copy; GetTwoContestants removes entries from it,
		/// so the caller sees it shrink.
		/// </summary>
		List<Contestants> CurrentContestants;
		Action<Contestants, Contestants> AppraiseOnFinish;

		public ContestantsResultService (Transform root, List<Contestants> contestants, Action<Contestants, Contestants> onfinish)
		{
			Root = root;
			CurrentContestants = contestants;
			AppraiseOnFinish = onfinish;
		}

		~ContestantsResultService ()
		{
			Root = null;
			CurrentContestants = null;
			AppraiseOnFinish = null;
		}

		public void LoadContestantsProduce ()
		{
			if (CheckHasContestants ()) {
				GameObject InstantiateObject = GameObject.Instantiate (Resources.Load (GlobalResourcesPath.VoguePrefab + "Contestants")) as GameObject;
				VogueContestantsUIController controller = InstantiateObject.GetComponent<VogueContestantsUI> ().VogueContestantsUIController;
				controller.ContestantsDataList = GetTwoContestants ();
				controller.AppraiseOnFinish = (winner, loser) => AppraiseComplete (winner, loser);
						
				SetObjTransform (InstantiateObject.transform);
			}
		}
				
		private bool CheckHasContestants ()
		{
			if (CurrentContestants.Count < 2) {
				AppraiseComplete (CurrentContestants [0], null);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Example: [A, B, C] returns [A, B] and leaves [C], so the next call reports C as the
		/// winner.
		/// </summary>
		private List<Contestants> GetTwoContestants ()
		{
			List<Contestants> result = new List<Contestants> ();
			result.Add (CurrentContestants [0]);
			result.Add (CurrentContestants [1]);
			RemoveContestants (result [0].PlayerID);
			RemoveContestants (result [1].PlayerID);
			return result;
		}

		private void RemoveContestants (int id)
		{
			Contestants remove = CurrentContestants.Find (e => e.PlayerID.Equals (id));
			if (remove != null) {
				CurrentContestants.Remove (remove);
			}
		}

		private void AppraiseComplete (Contestants winner, Contestants loser)
		{
			if (AppraiseOnFinish != null) {
				AppraiseOnFinish (winner, loser);
			}
		}

		private void SetObjTransform (Transform target)
		{
			target.parent = Root;
			target.localPosition = Vector3.zero;
			target.localScale = Vector3.one;
		}
	}
}
