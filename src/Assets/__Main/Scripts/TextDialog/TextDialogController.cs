using System;
using System.Collections.Generic;

public class TextDialogController : ITextDialogController
{

	public TalkDialogUI TalkDialog;
	
	public float ReadSpeed;
	
	private int CurrentIdx;
	
	private string CurrentSentance;
	
	private TalkContentController DiaryContentController;

	private TalkingState PreTalkState;

	private TalkingState talkState;

	public float NormalSpeed;

	public float SkipSpeed;

	public OnTalkingStateChangedDelegate OnTalkingStateChanged;
	/// <summary>
	/// Initializes a new instance of the <see cref="TextDialogController"/> class.
	/// </summary>
	/// <param name="talkDialog">Talk dialog.</param>
	/// <param name="controller">Controller.</param>
	public TextDialogController(ITalkDialog talkDialog, TalkContentController controller)
	{
		CurrentIdx = 0;
		TalkDialog = (TalkDialogUI)talkDialog;
		TalkState = TalkingState.Pause;
		DiaryContentController = controller;
		CurrentSentance = string.Empty;
	}

	public TalkingState TalkState {
		get {
			return this.talkState;
				
		}
		set {
			this.talkState = value;
			if (OnTalkingStateChanged != null) {
				OnTalkingStateChanged(this.talkState);
			}
		}
	}

	~TextDialogController () {
		TalkDialog = null;
		DiaryContentController = null;
	}

	/// <summary>
	/// Currents the text.
	/// </summary>
	/// <returns>The text.</returns>
	public string CurrentText()
	{
		var currentText = CurrentSentance;
		var result = currentText.Substring(0, CurrentIdx);
		TalkDialog.SetText(result);
		return result;
	}
	/// <summary>
	/// Nexts the text.
	/// </summary>
	/// <returns>The text.</returns>
	public string NextText()
	{
		var currentText = CurrentSentance;
		CurrentIdx++;
		CurrentIdx = Math.Min(CurrentIdx, currentText.Length);
		var result = currentText.Substring(0, CurrentIdx);
		TalkDialog.SetText(result);
		return result;
	}

	public string JumpToFinalText()
	{
		var currentText = CurrentSentance;
		CurrentIdx = currentText.Length;

		CurrentIdx = Math.Min(CurrentIdx, currentText.Length);
		var result = currentText.Substring(0, CurrentIdx);
		TalkDialog.SetText(result);
		return result;
	}
	/// <summary>
	/// Previouses the text.
	/// </summary>
	/// <returns>The text.</returns>
	public string PrevText()
	{
		var currentText = CurrentSentance;
		CurrentIdx--;
		CurrentIdx = Math.Max(CurrentIdx, 0);
		var result = currentText.Substring(0, CurrentIdx);
		return result;
	}

	/// <summary>
	/// Determines whether this instance is final text.
	/// </summary>
	/// <returns><c>true</c> if this instance is final text; otherwise, <c>false</c>.</returns>
	public bool IsFinalText()
	{
		var currentText = CurrentSentance;
		return CurrentIdx >= currentText.Length;
	}

	/// <summary>
	/// Nexts the sentance.
	/// </summary>
	/// <returns><c>true</c>, if sentance was nexted, <c>false</c> otherwise.</returns>
	public bool NextSentance()
	{
		var isNext = DiaryContentController.ReadNext();

		if (!isNext)
		{
			TalkState = TalkingState.Stop;
		}
		else
		{
			if (TalkState != TalkingState.Skip && TalkState != TalkingState.Pause)
			{
				TalkState = TalkingState.Read;
			}
		}
			
		return isNext;
	}

	/// <summary>
	/// Previouses the sentance.
	/// </summary>
	/// <returns><c>true</c>, if sentance was previoused, <c>false</c> otherwise.</returns>
	public bool PrevSentance()
	{
		var isPrev = DiaryContentController.ReadPrev();

		if (isPrev && TalkState != TalkingState.Skip)
		{
			TalkState = TalkingState.Read;
		}

		
		return isPrev;
	}

	/// <summary>
	/// Sets the sentance.
	/// </summary>
	/// <param name="text">Text.</param>
	public void SetSentance(string text) {
		CurrentSentance = text;
		CurrentIdx = 0;
		TalkDialog.Show();
	}
	/// <summary>
	/// Gets the current diary log.
	/// </summary>
	/// <returns>The current diary log.</returns>
	public List<DiaryLogData> GetCurrentDiaryLog() {
		
		var talkContentList = this.DiaryContentController.GetHistoryContent();
		List<DiaryLogData> result = new List<DiaryLogData>();
		foreach (var talkContentController in talkContentList)
		{
			DiaryLogData diaryContent = new DiaryLogData ();
			diaryContent.CharacterID = talkContentController.SpeakerID;
			diaryContent.Text = talkContentController.Text;
			result.Add (diaryContent);
		}
		return result;
	}

	public void Pause()
	{
		if (TalkState == TalkingState.Pause || TalkState == TalkingState.Wait)
		{
			return;
		}

		PreTalkState = TalkState;
		TalkState = TalkingState.Pause;
	}

	public void Resume()
	{

		TalkState = PreTalkState;

		if (PreTalkState == TalkingState.Skip)
		{
			this.SwitchSkipMode();
		}

	}

	public void Wait()
	{
		TalkState = TalkingState.Wait;
	}

	public void SwitchSkipMode()
	{
		if (TalkState == TalkingState.Pause)
		{
			return;
		}

		if (TalkState == TalkingState.Read || TalkState == TalkingState.Wait) {
			TalkState = TalkingState.Skip;
			ReadSpeed = SkipSpeed;
		} else if (TalkState == TalkingState.Skip) {
			TalkState = TalkingState.Read;
			ReadSpeed = NormalSpeed;
		}
	}

	public void ForcePlay()
	{ 
		if (TalkState != TalkingState.Read)
		{
			TalkState = TalkingState.Read;
			PreTalkState = TalkingState.Read;
		}
	}

	public void ForceWait()
	{
		if (TalkState != TalkingState.Read && TalkState != TalkingState.Skip)
		{
			TalkState = TalkingState.Wait;
		}
	}

	public void Hide()
	{
		TalkDialog.Hide();
	}


}
