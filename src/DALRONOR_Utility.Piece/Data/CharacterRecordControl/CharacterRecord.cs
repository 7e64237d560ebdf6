using System.Xml.Serialization;

/// <summary>
/// 角色劇情進度
/// </summary>
[System.Serializable]
public class CharacterRecord
{ 
    /// <summary>
    /// 目前劇情
    /// </summary>
    public int CurrentStory;
   

    /// <summary>
    /// 目前章節
    /// </summary>

    public int CurrentChapter;

    public CharacterRecord()
    { 
    }  
}
