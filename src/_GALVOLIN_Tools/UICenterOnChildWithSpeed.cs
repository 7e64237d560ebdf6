/*
 * Extends UICenterOnChild so that a drag ending with enough travel along the scroll axis centers
 * the previous or the next child instead of staying on the nearest one.
 */
using UnityEngine;

public class UICenterOnChildWithSpeed : UICenterOnChild
{
	public bool RecenterOnStart = false;
	// 翻頁的最小速度，低於此速度則不會翻到上一頁或下一頁
	private float NextPageLeastSpeed = 150f;

	void Start()
	{
		if (RecenterOnStart) Recenter();
	}

	protected sealed override void OnDragFinished()
	{
		if (!enabled) return;

		// When Recenter reports true, paging is skipped; a NextPageLeastSpeed of 0 also turns
		// paging off.
		if (Recenter()) return;

		if (NextPageLeastSpeed == 0f) return;

		bool isFuckingWrap = GetComponent<UIFuckingWrap>() != null && GetComponent<UIFuckingWrap>().enabled;

		int closetIndex = this.closetIndex;

		// This "velocity" is the touch's total drag offset, not a rate. In the default movement
		// case it is a magnitude, which is never negative, so only the previous child can be
		// chosen.
		Vector2 totalDelta = UICamera.currentTouch.totalDelta;

		float velocity;
		switch (mScrollView.movement)
		{
			case UIScrollView.Movement.Horizontal:
				velocity = totalDelta.x;
				break;
			case UIScrollView.Movement.Vertical:
				velocity = totalDelta.y;
				break;
			default:
				velocity = totalDelta.magnitude;
				break;
		}


		Transform child = null;

		// Example: a horizontal drag with a totalDelta.x of 200 exceeds 150 and asks GetPrevious;
		// a drag of -200 asks GetNext; anything in between keeps the Recenter result.
		if (velocity > NextPageLeastSpeed)
		{
			child = GetPrevious(closetIndex, isFuckingWrap);
		}
		else if (velocity < -NextPageLeastSpeed)
		{
			child = GetNext(closetIndex, isFuckingWrap);
		}
		else
		{
			return;
		}

		CenterOn(child);
	}
}
