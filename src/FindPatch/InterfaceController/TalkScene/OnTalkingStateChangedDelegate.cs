/// <summary>
/// Callback type that receives the new TalkingState when talking state changes.
/// </summary>
public delegate void OnTalkingStateChangedDelegate(TalkingState state);
