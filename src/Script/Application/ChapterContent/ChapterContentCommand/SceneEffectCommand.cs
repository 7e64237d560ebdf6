/*
 * Command that maps a TalkSceneEffectType to a scene effect object at construction and plays it on
 * Excecute. Every effect receives OnEffectComplete as its callback.
 */
using Assets.Script.Application.EffectService;
namespace Assets.Script.Application.ChapterContentCommand
{
    public class SceneEffectCommand : Command
    {
        Assets.Script.Application.EffectService.SceneEffectBase sceneEffect;
        public SceneEffectCommand(TalkContentController diaryContentController, TalkSceneEffectType chapterContentEffectType) {
            switch (chapterContentEffectType) {
                case TalkSceneEffectType.None:
                    sceneEffect = new Assets.Script.Application.EffectService.NoneSceneEffect(OnEffectComplete);
                    break;

                case TalkSceneEffectType.FadeIn:
                    // FadeIn and CGShowUp cast the controller to the concrete
                    // TextDialogController, which throws InvalidCastException for any other
                    // ITextDialogController implementation.
                    sceneEffect = new Assets.Script.Application.EffectService.FadeInEffect((TextDialogController)diaryContentController.TextDialogController, OnEffectComplete);
                    break;

                case TalkSceneEffectType.FadeOut:
                    sceneEffect = new Assets.Script.Application.EffectService.FadeOutEffect(OnEffectComplete);
                    break;

                case TalkSceneEffectType.ShakeScreen:
                    sceneEffect = new Assets.Script.Application.EffectService.ShakeScreenEffect(OnEffectComplete);
                    break;

                case TalkSceneEffectType.ShakeDevice:
                    sceneEffect = new Assets.Script.Application.EffectService.ShakeDeviceEffect(OnEffectComplete);
                    break;
                    case TalkSceneEffectType.CGShowUp:              
                    sceneEffect = new Assets.Script.Application.EffectService.CGShowUpEffect((TextDialogController)diaryContentController.TextDialogController, OnEffectComplete);
                    break;
                // Values outside the listed cases get NoneSceneEffect, the same as None, so every
                // branch assigns an effect.
                default:
                    sceneEffect = new Assets.Script.Application.EffectService.NoneSceneEffect(OnEffectComplete);
                    break;
            }
            
        }

        public override void Excecute()
        {
            if (sceneEffect != null)
            {
                sceneEffect.PlayEffectTemplete();
            }
        }

        void OnEffectComplete()
        {
            FinishCommand();
        }

        /// <summary>
        /// Returning false keeps the command from finishing by itself; it is ended by FinishCommand
        /// in OnEffectComplete once the effect reports completion.
        /// </summary>
        protected override bool AutoFinish()
        {
            return false;
        }
    }
}
