/*
 * Command that applies one CharacterSlot. A null slot does nothing, an AvatarID of 0 or -1 hides
 * the slot, and any other ID shows the slot, sets its mask and assigns that avatar.
 */
using UnityEngine;
using Assets.Script.DataAccess;

namespace Assets.Script.Application.ChapterContentCommand
{
    public class SetCharacterSlotCommand : Command
    {
        ICharacterController CharacterController;
        CharacterSlot CharacterSlot;

		public SetCharacterSlotCommand(ICharacterController characterController,CharacterSlot slotInfo)
        {
            CharacterController = characterController;
            this.CharacterSlot = slotInfo;
        }

        public override void Excecute()
        {
	        if (CharacterSlot == null)
		        return;
	        // Both 0 and -1 mean an empty slot; hiding returns before the mask or avatar are
	        // touched.
	        if (CharacterSlot.AvatarID == 0 || CharacterSlot.AvatarID == -1)
	        {
		        CharacterController.HideCharacter((byte) CharacterSlot.Slot);
		        return;
	        }
	        CharacterController.ShowCharacter((byte) CharacterSlot.Slot);
	        CharacterController.SetMask((byte) CharacterSlot.Slot, CharacterSlot.Mask);
	        CharacterController.SetCharacter((byte) CharacterSlot.Slot, CharacterSlot.AvatarID);
        }
    }
}
