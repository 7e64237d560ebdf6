/*
 * Shakes the main camera's object once at start and logs when the shake completes.
 */
using UnityEngine;
using Effect;

namespace unitest
{
    public class ScreenShakeTest : MonoBehaviour
    {
        private void Start()
        {
            Shake();
        }

        /// <summary>
        /// The context menu entry lets the shake be run again from the inspector.
        /// </summary>
        [ContextMenu("Shake")]
        public void Shake()
        {
            var target = Camera.main.gameObject;
            Effect.Effect.ScreenShake(target, 0.5f, ShakeComplete);
        }

        private void ShakeComplete()
        {
            Debug.Log("ShakeComplete");
        }
    }
}
