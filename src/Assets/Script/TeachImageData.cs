/// <summary>
/// Pairs an image ID with an image name and has no other behavior.
/// </summary>
public class TeachImageData
{
	public int imageID;

	public string imageName;
	public TeachImageData ()
	{
	}
}
