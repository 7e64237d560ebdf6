/*
 * Does nothing visible; the base default of finishing directly fires the callback immediately.
 */
using System;

namespace Assets.Script.Application.EffectService
{
    public class NoneSceneEffect : SceneEffectBase
    {
        public NoneSceneEffect(Action onFinished) : base(onFinished)
        {
        }

        protected override void PlayEffect()
        {

        }
    }
}
