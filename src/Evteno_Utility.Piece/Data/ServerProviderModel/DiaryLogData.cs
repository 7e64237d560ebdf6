/// <summary>
/// Carries diary log entries, their text, and a color per speak type.
/// </summary>
public class DiaryLogData
{
    public int CharacterID;
    public string Text;
}

public class DiaryLogTextData
{
    public string Text; 
}

public class DiaryLogColorData
{
    public SpeakType speakType;
    public string Color;
} 
