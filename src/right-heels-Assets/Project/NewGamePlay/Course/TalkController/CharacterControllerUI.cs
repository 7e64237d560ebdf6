/*
 * Drives character slots by index into Slots: showing or hiding a slot's object, setting its dress
 * from the character's ModelIcon found by avatar ID, and greying it as a mask.
 */
using System.Collections.Generic;
using UnityEngine;
using Assets.Script.DataAccess;
using Assets.Script.UI;

/// <summary>
/// 對話場景的角色立繪: 左, 右, 中三個位置 (CharacterSlotPosition 的順序), 立繪為角色的 ModelIcon, 遮罩使其變暗
/// </summary>
public class CharacterControllerUI : MonoBehaviour, ICharacterController
{
    public List<CharacterSlotUI> Slots;

    public void ShowCharacter(int slot)
    {
        Slots[slot].gameObject.SetActive(true);
    }

    public void HideCharacter(int slot)
    {
        Slots[slot].gameObject.SetActive(false);
    }

    public void SetCharacter(int slot, int avatarID)
    {
        CharacterDAO characterDAO = DAOFactory.GetDAO(DAOType.Character) as CharacterDAO;
        CharacterData data = characterDAO.FindCharacterDetail(avatarID);
        // An unknown avatar ID leaves the slot's current dress.
        if (data != null)
            Slots[slot].SetDress(data.ModelIcon);
    }

    public void SetMask(int slot, bool useMask)
    {
        // Gray darkens the texture; white restores it.
        Slots[slot].dressTexture.color = useMask ? Color.gray : Color.white;
    }
}
