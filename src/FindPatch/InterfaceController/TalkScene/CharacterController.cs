/*
 * Controls character slots by index: show, hide, set avatar, toggle mask.
 */
using UnityEngine;

public interface ICharacterController {
	void ShowCharacter(int slot);
	void HideCharacter(int slot);
	void SetCharacter(int slot, int avatarID);
	void SetMask(int slot, bool useMask);
}
