/*
 * Static entry points that spawn the story animations. Each one loads its prefab from Resources
 * under Prefab/Effect and parents it under transParent, or under the first UIRoot found in the
 * scene when none is given. It then resets local scale and position and calls the controller's
 * Play.
 */
using UnityEngine;

public class StoryAnimationService {
    public static void EnableLove(float startPregress, float endPregress, int addNumber, System.Action onEnd, Transform transParent = null) {
        // Progress values are clamped to 0..1 before they are used as a fill amount, e.g. 1.3
        // becomes 1 and -0.2 becomes 0.
        startPregress = startPregress < 0f ? 0f : startPregress > 1f ? 1f : startPregress;
        endPregress = endPregress < 0f ? 0f : endPregress > 1f ? 1f : endPregress;
        transParent = transParent == null ? GameObject.FindObjectOfType<UIRoot>().transform : transParent;

        GameObject copy = Object.Instantiate(Resources.Load("Prefab/Effect/StoryAnimationLove")) as GameObject;
        copy.transform.SetParent(transParent);
        copy.transform.localScale = Vector3.one;
        copy.transform.localPosition = Vector3.zero;

        StoryAnimationLoveController copyController = copy.GetComponent<StoryAnimationLoveController>();
        copyController.Play(startPregress, endPregress, addNumber, onEnd);
    }

    public static void EnableScore(int score, int level, System.Action onEnd, Transform transParent = null) {
        transParent = transParent == null ? GameObject.FindObjectOfType<UIRoot>().transform : transParent;

        GameObject copy = Object.Instantiate(Resources.Load("Prefab/Effect/StoryAnimationScore")) as GameObject;
        copy.transform.SetParent(transParent);
        copy.transform.localScale = Vector3.one;
        copy.transform.localPosition = Vector3.zero;

        StoryAnimationScoreController copyController = copy.GetComponent<StoryAnimationScoreController>();
        copyController.Play(score, level, onEnd);
    }
}
