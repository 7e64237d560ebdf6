/*
 * Scene effect that spawns the vibration prefab and lets its VibrationObject report when the
 * vibration ends, which is when the completion callback runs.
 */
using System;

using UnityEngine;

namespace Assets.Script.Application.EffectService
{
    public class ShakeDeviceEffect : SceneEffectBase
    {
        public ShakeDeviceEffect(Action onFinished)
            : base(onFinished)
        {
        }

        protected override void PlayEffect()
        {
            var vibrationPrefab = UnityEngine.Object.Instantiate(Resources.Load(GlobalResourcesPath.EffectPrefab + "Vibration")) as GameObject;

            // A null cast result completes the effect immediately.
            if (vibrationPrefab == null)
            {
                this.EffectFinish();

                return;
            }

            VibrationObject vibrationObject = vibrationPrefab.GetComponent<VibrationObject>();

            // Otherwise completion waits for the callback given to Vibrate.
            vibrationObject.Vibrate(500, delegate { this.EffectFinish(); });
        }

        protected override bool FinishDirectly()
        {
            return false;
        }
    }
}
