/// <summary>
/// Fade direction used by fades: FadeIn is 0 and FadeOut is 1.
/// </summary>
public enum FadeMode
{
	FadeIn,
	FadeOut
}
