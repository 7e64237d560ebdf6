/*
 * Counterpart of the fade-in effect: the same black fade prefab driven in fade-out mode, with
 * completion deferred to the controller's onFinished and the dialog text left alone.
 */
using System;

using UnityEngine;

using Object = UnityEngine.Object;

namespace Assets.Script.Application.EffectService
{
    public class FadeOutEffect : SceneEffectBase
    {
        public FadeOutEffect(Action onFinished)
            : base(onFinished)
        {
        }

        protected override void PlayEffect()
        {
            var fadeInPrefab = Object.Instantiate(Resources.Load(GlobalResourcesPath.EffectPrefab + "BlackFadeEffects")) as GameObject;

            // A null cast result ends the effect at once so the callback still fires.
            if (fadeInPrefab == null)
            {
                this.EffectFinish();
                return;
            }

            var fadeInController = fadeInPrefab.GetComponent<FadeController>();

            fadeInController.mode = FadeMode.FadeOut;
            fadeInController.onFinished += delegate
            {
                this.EffectFinish();
            };

            // Enabled only after mode and handler are set.
            fadeInController.enabled = true;
        }

        protected override bool FinishDirectly()
        {
            return false;
        }
    }
}
