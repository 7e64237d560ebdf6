/*
 * Links a story chapter to its mission and talk, with a chapter type, preview text, ending image
 * and start and end indexes. ToString prints every field except StartIndex and EndIndex, one per
 * line, with no header.
 */
using System;

public class StoryOutfitMission
{
	public int ChapterID;

	public int StoryID;

    public int MissionID;

    public int TalkID;

    public ChapterType Type;

	public string PreviewContent;

	public string EndingImage;

    public int StartIndex;

    public int EndIndex;

	public StoryOutfitMission()
	{
	}

	public override string ToString ()
	{
		string result = string.Empty;
		result += "ChapterID: " + this.ChapterID + "\n";
		result += "StoryID: " + this.StoryID + "\n";
		result += "MissionID: " + this.MissionID + "\n";
		result += "TalkID: " + this.TalkID + "\n";
        result += "Type: " + this.Type + "\n";
		result += "Preview: " + this.PreviewContent + "\n";
		result += "EndingImage: " + this.EndingImage + "\n";
		return result;
	}
}
