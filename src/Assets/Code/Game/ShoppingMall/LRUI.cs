/*
 * Shows the left and right hints of a centered horizontal scroll view. Both tweens play in reverse
 * at Start. Each time centering on a child finishes, the view's local x is checked against max and
 * min: the left or right tween plays forward within 100 units of its edge and in reverse
 * otherwise.
 */
using UnityEngine;

public class LRUI : MonoBehaviour {
	public UISprite lSprite;
    public UISprite rSprite;
    public int max;
    public int min;
    public UIScrollView scrollView;
    public UICenterOnChildWithSpeed centerOnChildWithSpeed;
    public TweenAlpha lTweenAlpha;
    public TweenAlpha rTweenAlpha;
    void Start()
    {
        centerOnChildWithSpeed.onFinished = OnFinished;
        lTweenAlpha.PlayReverse();
        rTweenAlpha.PlayReverse();
    }
    void OnFinished()
    {
        // For example, with max = 0 the left tween plays forward once x is -100 or more.
        if (scrollView.transform.localPosition.x >= max - 100)
       {
           lTweenAlpha.PlayForward();
        }
        else {
            lTweenAlpha.PlayReverse();
        }
        
        // For example, with min = -1440 the right tween plays forward once x is -1340 or less.
        if (scrollView.transform.localPosition.x <= min + 100)
        {
            rTweenAlpha.PlayForward();
       }
        else {
            rTweenAlpha.PlayReverse();
        }

    }
}
