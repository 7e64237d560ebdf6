/*
 * Typewriter dialog. InitComponent creates a TextDialogController and forwards its state changes.
 * Update advances characters by elapsed time only in the Read or Skip state, and a click in Read
 * or Wait either completes the line or moves to the next sentence.
 */
using UnityEngine;

/// <summary>
/// 對話框: 逐字打出對話, 點擊時顯示全文或讀下一句, Skip 模式自動往下讀
/// </summary>
public class TalkDialogUI : MonoBehaviour, ITalkDialog
{
	public UILabel TextLabel;
	public float NormalSpeed = 0.05f;
	public float SkipSpeed = 0.01f;

	public TextDialogController DialogController;
	public OnTalkingStateChangedDelegate OnTalkingStateChanged;

	private float elapsed;

	public void InitComponent(TalkContentController controller)
	{
		DialogController = new TextDialogController(this, controller);
		DialogController.NormalSpeed = NormalSpeed;
		DialogController.SkipSpeed = SkipSpeed;
		// Reading starts at the normal speed.
		DialogController.ReadSpeed = NormalSpeed;
		DialogController.OnTalkingStateChanged = delegate(TalkingState state)
		{
			if (OnTalkingStateChanged != null)
				OnTalkingStateChanged(state);
		};
	}

	public void SetText(string text)
	{
		TextLabel.text = text;
	}

	public void Show()
	{
		NGUITools.SetActive(gameObject, true);
	}

	public void Hide()
	{
		NGUITools.SetActive(gameObject, false);
	}

	void Update()
	{
		// Nothing advances before InitComponent, or in any state other than Read or Skip.
		if (DialogController == null || (DialogController.TalkState != TalkingState.Read && DialogController.TalkState != TalkingState.Skip))
			return;

		elapsed += Time.deltaTime;
		// The loop catches up on slow frames. With ReadSpeed 0.05 and a 0.12-second frame, it
		// advances two steps and keeps 0.02.
		while (elapsed >= DialogController.ReadSpeed && !DialogController.IsFinalText())
		{
			elapsed -= DialogController.ReadSpeed;
			DialogController.NextText();
		}

		if (DialogController.IsFinalText())
		{
			// The leftover time is dropped once the line is complete. In Skip mode, the next
			// sentence starts in the same frame.
			elapsed = 0f;
			if (DialogController.TalkState == TalkingState.Skip)
				DialogController.NextSentance();
		}
	}

	// 點擊對話框: 打字中顯示全文, 否則讀下一句
	void OnClick()
	{
		if (DialogController == null || (DialogController.TalkState != TalkingState.Read && DialogController.TalkState != TalkingState.Wait))
			return;

		if (!DialogController.IsFinalText())
			DialogController.JumpToFinalText();
		else
			DialogController.NextSentance();
	}

	/// <summary>
	/// Assumes InitComponent ran, since DialogController is used without a null check.
	/// </summary>
	public void OnClickSkip()
	{
		DialogController.SwitchSkipMode();
	}
}
