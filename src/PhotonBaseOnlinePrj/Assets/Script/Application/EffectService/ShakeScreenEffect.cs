/*
 * Scene effect that shakes the main camera, or the NGUI UIRoot when no main camera exists, and
 * completes from the shake's callback.
 */
using System;

using Effect;

using UnityEngine;

using Object = UnityEngine.Object;

namespace Assets.Script.Application.EffectService
{
    public class ShakeScreenEffect : SceneEffectBase
    {
        public ShakeScreenEffect(Action onFinished)
            : base(onFinished)
        {
        }

        protected override void PlayEffect()
        {
            // Camera.main is null when no camera carries the MainCamera tag, hence the UIRoot
            // fallback.
            var target = (Camera.main != null) ? Camera.main.gameObject : Object.FindObjectOfType<UIRoot>().gameObject;

            Effect.Effect.ScreenShake(target, 0.5f, delegate { this.EffectFinish(); });
        }

        protected override bool FinishDirectly()
        {
            return false;
        }
    }
}
