/*
 * Serializable record of a story id, a chapter id and a GoStory flag, whose ToString prints the
 * three values one per line without labels.
 */
using System;

[Serializable]
public class LeaveCGData
{
    public int StoryID;

    public int ChapterID;

    public bool GoStory;

    public override string ToString()
    {
        string result = string.Empty;
        result += this.StoryID + "\n";
        result += this.ChapterID + "\n";
        result += this.GoStory + "\n";

        return result; 
    }
}
