/*
 * Scene effect that spawns a particle prefab from the effect resources, hides the dialog text, and
 * reports completion when the particle's finish event fires rather than straight away.
 */
using System;
using UnityEngine;

namespace Assets.Script.Application.EffectService
{
    public class CGShowUpEffect : SceneEffectBase
    {
        public TextDialogController txtController;

        public CGShowUpEffect(TextDialogController textController,  Action onFinished) : base(onFinished)
        {
            this.txtController = textController;
        }

        ~CGShowUpEffect()
        {
            this.txtController = null;
        }

        protected override void PlayEffect()
        {
            var effectAsset = Resources.Load(GlobalResourcesPath.EffectPrefab + "BiraEffect001") as GameObject;

            // If the prefab can't be loaded, completion is signalled at once so the caller's
            // callback still runs.
            if (effectAsset == null)
            {
                EffectFinish();
                return;
            }

            GameObject effectGO = UnityEngine.Object.Instantiate(effectAsset) as GameObject;

            ParticleEvent particleEvent = effectGO.GetComponent<ParticleEvent>();
            // The particle receives the stored callback itself, not EffectFinish.
            particleEvent.OnFinish = this.onFinished;
            this.txtController.Hide();
        }

        /// <summary>
        /// False because completion comes from the particle event.
        /// </summary>
        protected override bool FinishDirectly()
        {
            return false;
        }
    }
}
