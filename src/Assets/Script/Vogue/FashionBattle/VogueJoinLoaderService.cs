/*
 * Opens either the redressing screen or the join screen under UIRoot. LoadJoinUI picks the
 * redressing prefab when isJoin is true and the join prefab otherwise. Each screen is placed at
 * the root's origin. When it carries its UI component, it is registered on ReturnStacker, so going
 * back destroys it and runs that component's back handler.
 */
using UnityEngine;
using PL;

namespace PL.Scene.VogueUI
{
		public class VogueJoinLoaderService
		{
				Transform UIRoot;
		
				public VogueJoinLoaderService (Transform root)
				{
						this.UIRoot = root;
				}
		
				~VogueJoinLoaderService ()
				{
						this.UIRoot = null;
				}

				public void LoadJoinUI (bool isJoin)
				{
						if (isJoin) {
								LoadRedressing ();
						} else {
								LoadJoinVogue ();
						}
				}

				private void LoadRedressing ()
				{
						GameObject InstantiateObject = GameObject.Instantiate (Resources.Load (GlobalResourcesPath.VoguePrefab + "VogueRedressing")) as GameObject;
						InitializeNGUITransform (InstantiateObject.transform);
						VogueRedressingUI controller = InstantiateObject.GetComponent<VogueRedressingUI> ();
						// Without the VogueRedressingUI component the screen is still shown, but
						// no return strategy is added.
						if (controller != null) {
							ReturnStacker.AddReturnStrategy(new DestroySelfRStrategy(InstantiateObject, controller.OnClickBackEvent));
						}
				}

				private void LoadJoinVogue ()
				{
						GameObject InstantiateObject = GameObject.Instantiate (Resources.Load (GlobalResourcesPath.VoguePrefab + "JoinVogue")) as GameObject;
						InitializeNGUITransform (InstantiateObject.transform);
						VogueJoinUI controller = InstantiateObject.GetComponent<VogueJoinUI> ();
						if (controller != null) {
							ReturnStacker.AddReturnStrategy(new DestroySelfRStrategy(InstantiateObject, controller.ClickBackEvent));
						}
				}

				private void InitializeNGUITransform (Transform target)
				{
						// Reparenting keeps the world position, so resetting to zero position and
						// unit scale has to follow it.
						target.parent = this.UIRoot;
						target.localPosition = Vector3.zero;
						target.localScale = Vector3.one;
				}
		}
}
