/*
 * Speaker name plate: SetName sets its label, and Show and Hide switch the object on and off
 * through NGUITools.
 */
using UnityEngine;

/// <summary>
/// 說話角色的名牌
/// </summary>
public class CharacterNameUI : MonoBehaviour, ICharacterName
{
    public UILabel NameLabel;

    public void SetName(string name)
    {
        NameLabel.text = name;
    }

    public void Hide()
    {
        NGUITools.SetActive(gameObject, false);
    }

    public void Show()
    {
        NGUITools.SetActive(gameObject, true);
    }
}
