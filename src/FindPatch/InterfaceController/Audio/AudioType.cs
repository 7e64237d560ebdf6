/// <summary>
/// Distinguishes audio playback from audio effect sounds, two values.
/// </summary>
public enum AudioType {
	Audio,
	AudioEffect
}
