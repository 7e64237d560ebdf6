/*
 * Looks up characters in the table fetched under "character"; FindName and FindSort build on
 * FindCharacterDetail and fall back to an empty name or SpeakType.Aside when the ID is unknown.
 */
using System.Collections.Generic;

/// <summary>
/// 角色靜態資料
/// </summary>
public class CharacterDAO : IDAO
{
    private CharacterProvider characterList;

    public CharacterDAO()
    {
        characterList = new CharacterProvider();
        // Gives the list a value before LoadData, so lookups made before loading find nothing
        // instead of hitting a null list.
        characterList.CharacterData = new List<CharacterData>();
    }

    public void LoadData()
    {
        characterList = DAOStaticService.Get<CharacterProvider>("character");
    }

    /// <summary>
    /// 角色資料, 沒有回傳null
    /// </summary>
    public CharacterData FindCharacterDetail(int characterID)
    {
        return characterList.CharacterData.Find(e => e.CharacterID.Equals(characterID));
    }

    /// <summary>
    /// 角色名稱, 沒有回傳空字串
    /// </summary>
    public string FindName(int characterID)
    {
        CharacterData data = FindCharacterDetail(characterID);
        return data == null ? string.Empty : data.Name;
    }

    /// <summary>
    /// 說話角色類型, 沒有當作內心OS
    /// </summary>
    public SpeakType FindSort(int characterID)
    {
        CharacterData data = FindCharacterDetail(characterID);
        // Unknown IDs fall back to Aside, so a missing table entry still yields a speak type
        // instead of throwing.
        return data == null ? SpeakType.Aside : data.Type;
    }
}
