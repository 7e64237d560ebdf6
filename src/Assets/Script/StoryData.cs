/// <summary>
/// Holds a story's ID, title, front page and title texture; ToString prints all but TitleTexture,
/// one per line.
/// </summary>
public class StoryData
{
	public int StoryID;

	public string Title;

	public string FrontPage;

	public string TitleTexture;

	public StoryData()
	{
		
	}

	public override string ToString()
	{
		string result = string.Empty;
		result += "StoryID: " + this.StoryID + "\n";
		result += "Title: " + this.Title + "\n";
		result += "FrontPage: " + this.FrontPage + "\n";
		return result;
	}
}
