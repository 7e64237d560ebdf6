/*
 * Plays the score result animation in the same way as the love animation, without the fill. Play
 * disables the BoxCollider, writes the score, sets the level sprite and starts the Animator state
 * "StoryAnimationScore". After Playing() sets isPlaying, Update stops and hides finished
 * non-looping GAF clips and re-enables the collider once none is playing. OnClickEnd invokes OnEnd
 * and destroys the object.
 */
using UnityEngine;

public class StoryAnimationScoreController : MonoBehaviour {
    public Animator animator;
    public UILabel labelScore;
    public UISprite spriteLevel;
    public GAF.Core.GAFMovieClip[] aryClip;
    public UIAtlas atlasLevel;

    public string[] aryLevelSpriteName = new string[5];
    public System.Action OnEnd;

    bool isPlaying;

    // Update is called once per frame
    void Update() {
        if(!isPlaying) return;

        bool isOver = true;

        for(int i = 0; i < aryClip.Length; i++) {
            GAF.Core.GAFMovieClip clip = aryClip[i];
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

    public void Play(int score, int level, System.Action onEnd) {
        this.GetComponent<BoxCollider>().enabled = false;
        labelScore.text = score.ToString();
        spriteLevel.atlas = atlasLevel;
        // level indexes aryLevelSpriteName directly, so it must fall within the array: 0 to 4 at
        // the default length of 5.
        spriteLevel.spriteName = aryLevelSpriteName[level];
        this.OnEnd = onEnd;
        animator.Play("StoryAnimationScore");
    }

    public void Playing() {
        isPlaying = true;
    }

    public void OnClickEnd() {
        if(OnEnd != null) {
            OnEnd.Invoke();
        }

        Destroy(this.gameObject);
    }
}
