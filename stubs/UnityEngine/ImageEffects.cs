// Stand-in of the blur image effect of Unity's Standard Assets (BlurEffect, global namespace): a camera effect that
// blurs the screen by its iterations; here it keeps them and its enabled state, and draws nothing.
public class BlurEffect : UnityEngine.MonoBehaviour
{
	public int iterations = 3;
}
