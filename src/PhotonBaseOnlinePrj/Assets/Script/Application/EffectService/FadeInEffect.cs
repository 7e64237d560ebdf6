/*
 * Scene effect that instantiates the black fade prefab, runs its FadeController in fade-in mode,
 * hides the dialog text, and completes only when the controller raises onFinished.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Assets.Script.Application.EffectService
{
    public class FadeInEffect : SceneEffectBase
    {
        private TextDialogController textController;

        public FadeInEffect(TextDialogController textController, Action onFinished) : base(onFinished)
        {
            this.textController = textController;
        }

        protected override void PlayEffect()
        {
            var fadeInPrefab = Object.Instantiate(Resources.Load(GlobalResourcesPath.EffectPrefab + "BlackFadeEffects")) as GameObject;

            // The as cast gives null when the instance is not a GameObject; the effect then
            // completes at once.
            if (fadeInPrefab == null)
            {
                this.EffectFinish();
                return;
            }

            var fadeInController = fadeInPrefab.GetComponent<FadeController>();

            fadeInController.mode = FadeMode.FadeIn;
            fadeInController.onFinished += delegate
                                               {
                                                   this.EffectFinish();
                                               };

            // Enabling is the last step, so mode and handler are already set when the controller
            // runs.
            fadeInController.enabled = true;
            textController.Hide();
        }

        protected override bool FinishDirectly()
        {
            return false;
        }
    }
}
