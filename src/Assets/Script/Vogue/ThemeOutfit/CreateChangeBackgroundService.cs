/*
 * Declares a class with a constructor and a private method, both with empty bodies, so instances
 * hold no state.
 */
using UnityEngine;
using PL;
using Assets.Script.DataAccess;
using PL.Scene.Town;

namespace PL.Scene.VogueUI
{
		public class CreateChangeBackgroundService
		{
		
				public CreateChangeBackgroundService ()
				{
				}

				private void LoadPrefab ()
				{
				}
		}
}
