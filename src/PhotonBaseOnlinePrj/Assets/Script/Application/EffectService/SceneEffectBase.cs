/*
 * Template for scene effects: PlayEffectTemplete runs the subclass's PlayEffect and, unless
 * FinishDirectly is overridden to return false, calls the completion callback right after.
 */
using System;

namespace Assets.Script.Application.EffectService
{
    public abstract class SceneEffectBase
    {
        protected Action onFinished;

        protected abstract void PlayEffect();

        protected SceneEffectBase(Action onFinished)
        {
            this.onFinished = onFinished;
        }

        protected virtual bool FinishDirectly()
        {
            return true;
        }

        public void PlayEffectTemplete()
        {
            this.PlayEffect();

            if (this.FinishDirectly())
            {
                this.EffectFinish();
            }
        }

        /// <summary>
        /// Null-safe; subclasses that finish later call this from their own completion events.
        /// </summary>
        protected void EffectFinish()
        {
            if (this.onFinished != null)
            {
                onFinished();
            }
        }

    }
}
