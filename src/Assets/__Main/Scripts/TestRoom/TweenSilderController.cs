using UnityEngine;
using System.Collections;
using System;


public class TweenSilderController : MonoBehaviour {

	private int maxPage;

	private float pageWidth;

	public int currentPage;

	public TweenPosition tweenPosition;

	public Action<int> slideEvent;
	/// <summary>
	/// Sets the pages.
	/// </summary>
	/// <param name="max">Max.</param>
	/// <param name="width">Width.</param>
	/// <param name="startPage">Start page.</param>
	public void SetPages(int max, float width, int startPage = 0) {
		maxPage = max-1;
		pageWidth = width;
		currentPage = startPage;
		tweenPosition.gameObject.transform.localPosition = Vector3.zero;
		tweenPosition.from = Vector3.zero;
		SetPos();
	}
	/// <summary>
	/// Slides the former.
	/// </summary>
	public void SlideFormer() {
		if (currentPage > 0) {
			if (slideEvent != null) {
				slideEvent(-1);
			}
			currentPage--;
			SetPos();
		}

	}
	/// <summary>
	/// Slides the next.
	/// </summary>
	public void SlideNext() {
		if (currentPage < maxPage) {
			if (slideEvent != null) {
				slideEvent(1);
			}
			currentPage++;
			SetPos();
		}

	}
	/// <summary>
	/// Sets the position.
	/// </summary>
	private void SetPos() {
		Vector3 tmpPos = tweenPosition.gameObject.transform.localPosition;
		tweenPosition.to = new Vector3(pageWidth * currentPage*-1f, tmpPos.y, tmpPos.z);
		StartCoroutine(TweenPlayForward());
	}
	/// <summary>
	/// Tweens the play forward.
	/// </summary>
	/// <returns>The play forward.</returns>
	private IEnumerator TweenPlayForward () {
		tweenPosition.SetStartToCurrentValue();
		yield return null;
		tweenPosition.ResetToBeginning();
		yield return null;
		tweenPosition.PlayForward();
	}

}
