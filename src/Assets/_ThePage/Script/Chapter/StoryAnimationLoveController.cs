/*
 * Plays a heart-progress animation. Play disables the BoxCollider, stores the fill range and
 * amount, sets the foreground fill to its start value and starts the Animator state
 * "StoryAnimationLove". Update does nothing until Playing() sets isPlaying. From then on it tweens
 * the fill while ExtraAnimation is active and stops and hides each non-looping GAF clip as it
 * finishes. When none is still playing, it re-enables the collider and clears isPlaying.
 * OnClickEnd invokes OnEnd if set and destroys the object.
 */
using UnityEngine;

public class StoryAnimationLoveController : MonoBehaviour {
    public Animator animator;
    public UISprite spriteForeground;
    public GameObject gobjNumber;
    public GAF.Core.GAFMovieClip[] aryClip;
    public System.Action OnEnd;

    float nowExtraAnimationTime;
    /// <summary>
    /// Length of the fill tween in seconds; Update clamps the elapsed time to it so the fill lands
    /// exactly on endPregress.
    /// </summary>
    float maxExtraAnimationTime = 0.5f;
    float startPregress;
    float endPregress;
    int addNumber;

    bool isPlaying;
    bool isExtraPlaying;

    // Update is called once per frame
    void Update() {
        if(!isPlaying) return;

        if(isExtraPlaying) {
            nowExtraAnimationTime += Time.deltaTime;
            if(nowExtraAnimationTime >= maxExtraAnimationTime) {
                nowExtraAnimationTime = maxExtraAnimationTime;
                isExtraPlaying = false;
            }

            // Linear interpolation: with start 0.2, end 0.6 and 0.25 s elapsed, per is 0.5 and the
            // fill becomes 0.4. The fill only advances while isPlaying is true.
            float per = nowExtraAnimationTime / maxExtraAnimationTime;
            spriteForeground.fillAmount = startPregress + (endPregress - startPregress) * per;
        }

        bool isOver = true;

        for(int i = 0; i < aryClip.Length; i++) {
            GAF.Core.GAFMovieClip clip = aryClip[i];
            // Looping clips never finish, so they are excluded from the end check; with no
            // non-looping clips, the animation counts as over on the first frame.
            if(clip.getAnimationWrapMode() == GAFInternal.Core.GAFWrapMode.Loop) {
                continue;
            }

            if(clip.isPlaying()) {
                isOver = false;
            } else {
                clip.stop();
                if(clip.gameObject.activeSelf) {
                    clip.gameObject.SetActive(false);
                }
            }
        }

        if(isOver) {
            this.GetComponent<BoxCollider>().enabled = true;
            this.isPlaying = false;
        }
    }

    public void Play(float startPregress, float endPregress, int addNumber, System.Action onEnd) {
        this.GetComponent<BoxCollider>().enabled = false;
        this.startPregress = startPregress;
        this.endPregress = endPregress;
        this.addNumber = addNumber;

        this.OnEnd = onEnd;

        spriteForeground.fillAmount = this.startPregress;
        animator.Play("StoryAnimationLove");
    }

    public void Playing() {
        isPlaying = true;
    }

    public void ExtraAnimation() {
        isExtraPlaying = true;
        // Three or more is split across three number popups started at 0, 0.3 and 0.6 seconds; a
        // smaller value shows one popup with the whole amount.
        if(addNumber >= 3) {
            for(int i = 0; i < 3; i++) {
                Invoke("CreateNumberEffect", i * 0.3f);
            }
        } else {
            GameObject copy = Instantiate(gobjNumber) as GameObject;
            copy.transform.parent = this.transform;
            copy.transform.localScale = Vector3.one;
            copy.transform.localPosition = Vector3.zero;
            copy.GetComponent<NumberAnimationController>().SetNumber(addNumber);
        }

    }

    void CreateNumberEffect() {
        GameObject copy = Instantiate(gobjNumber) as GameObject;
        copy.transform.parent = this.transform;
        copy.transform.localScale = Vector3.one;
        copy.transform.localPosition = Vector3.zero;

        // The first call adds the remainder to its share and trims addNumber to a multiple of 3,
        // so later calls get exact thirds: 7 gives 3, then 2, then 2, totalling 7.
        int number = addNumber / 3;
        int remainder = addNumber % 3;

        if(remainder != 0) {
            number += remainder;
            addNumber -= remainder;
        }

        copy.GetComponent<NumberAnimationController>().SetNumber(number);
    }

    public void OnClickEnd() {
        if(OnEnd != null) {
            OnEnd.Invoke();
        }

        Destroy(this.gameObject);
    }
}
