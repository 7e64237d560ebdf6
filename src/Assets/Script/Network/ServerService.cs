/*
 * Shows or hides two scene objects on request: the background object stands for the waiting
 * animation, and the blur camera object for the blur effect.
 */
using UnityEngine;

namespace Assets.Script.Network{
	public class ServerService : MonoBehaviour {
		
		public GameObject blurCamera;
		public GameObject background;
		
		void Start () {
			
		}
		
		public void EnableWaitingAnimation(bool enable){
			background.SetActive(enable);
		}
		
		public void EnableBlur(bool enable){
			if(enable) {
				blurCamera.SetActive(true);
			}else{
				blurCamera.SetActive(false);
			}
		}
	}
}
