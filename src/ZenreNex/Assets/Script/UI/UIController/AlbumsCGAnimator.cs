/*
 * Opens and closes album CG entries. IsAnimationPlaying is static, so while any instance is
 * animating, open and close calls on every instance return early. AnimaiotnEnd clears it, and
 * CGPanel's flag, one second after the final width step. Opening plays an Animator clip, stores
 * the tweens, and PlayNGUIOpenAnimation then grows them in two stages to 360 by 640. Closing grows
 * them to 200 by 326, then plays the close clip and sets their next ranges to 200 to 160 and 326
 * to 260.
 */
using UnityEngine;

public class AlbumsCGAnimator : MonoBehaviour
{

    public Animator animator;
    private static bool IsAnimationPlaying = false;
    private TweenWidth tweenWidth;
    private TweenHeight tweenHeight;

    private EventDelegate animationWidth;
    private EventDelegate animationHeight;

    public AlbumsCGAnimator ()
    {
    }

    public void PlayOpenAnimation (int index, TweenWidth tweenWidth, TweenHeight tweenHeight)
    {
        // A call made mid-animation is dropped rather than restarting clips or stacking finish
        // delegates.
        if (IsAnimationPlaying) {
            return;
        }

        IsAnimationPlaying = true;

        // Clip and child names come from index, so index 2 plays "StoryAlbumsOpenCG2" and expects
        // a child named "CG2".
        animator.Play ("StoryAlbumsOpenCG" + index);
        this.tweenWidth = tweenWidth;
        this.tweenHeight = tweenHeight;

        // Dragging is turned off on the opened CG, and the close path turns it back on.
        transform.FindChild ("CG" + index).gameObject.GetComponentInChildren<UIDragScrollView> ().enabled = false;
    }

    public void PlayCloseAnimation (int index, TweenWidth tweenWidth, TweenHeight tweenHeight)
    {
        if (IsAnimationPlaying) {
            return;
        }

        IsAnimationPlaying = true;

        this.tweenWidth = tweenWidth;
        this.tweenHeight = tweenHeight;

        animationWidth = new EventDelegate (delegate() {
            // Each delegate removes itself first, so it runs only once even if the tween plays
            // again.
            this.tweenWidth.RemoveOnFinished (animationWidth);

            animator.Play ("StoryAlbumsCloseCG" + index);
            // Only the range for the next play is set here; nothing starts playing.
            this.tweenWidth.from = 200;
            this.tweenWidth.to = 160;

            // The busy flag stays set for one more second after the width step finishes.
            Invoke ("AnimaiotnEnd", 1f);

            transform.FindChild ("CG" + index).gameObject.GetComponentInChildren<UIDragScrollView> ().enabled = true;
        });
        animationHeight = new EventDelegate (delegate() {
            this.tweenHeight.RemoveOnFinished (animationHeight);

            this.tweenHeight.from = 326;
            this.tweenHeight.to = 260;
        });

        this.tweenWidth.AddOnFinished (animationWidth);
        this.tweenHeight.AddOnFinished (animationHeight);

        // Each tween starts from its last target, for example width 160 growing to 200.
        this.tweenWidth.from = this.tweenWidth.to;
        this.tweenWidth.to = 200;
        this.tweenHeight.from = this.tweenHeight.to;
        this.tweenHeight.to = 326;

        this.tweenWidth.ResetToBeginning ();
        this.tweenHeight.ResetToBeginning ();
        this.tweenWidth.PlayForward ();
        this.tweenHeight.PlayForward ();
    }

    public void PlayNGUIOpenAnimation ()
    {
        // Uses the tweens stored by an earlier open or close call on this instance, so one of
        // those must have run first.
        animationWidth = new EventDelegate (delegate() {
            tweenWidth.RemoveOnFinished (animationWidth);
            // The second stage runs from the first stage's target up to 360 wide, and likewise to
            // 640 tall below.
            tweenWidth.from = tweenWidth.to;
            tweenWidth.to = 360;

            tweenWidth.ResetToBeginning ();
            tweenWidth.PlayForward ();

            Invoke ("AnimaiotnEnd", 1f);
        });
        animationHeight = new EventDelegate (delegate() {
            tweenHeight.RemoveOnFinished (animationHeight);

            tweenHeight.from = tweenHeight.to;
            tweenHeight.to = 640;

            tweenHeight.ResetToBeginning ();
            tweenHeight.PlayForward ();
        });

        tweenWidth.AddOnFinished (animationWidth);
        tweenHeight.AddOnFinished (animationHeight);

        // The first stage replays the tweens' current ranges from the beginning, and the finish
        // delegates then chain the second stage.
        tweenWidth.ResetToBeginning ();
        tweenHeight.ResetToBeginning ();

        tweenWidth.PlayForward ();
        tweenHeight.PlayForward ();
    }

    private void AnimaiotnEnd ()
    {
        IsAnimationPlaying = false;
        CGPanel.IsAnimationPlaying = false;
    }
}
