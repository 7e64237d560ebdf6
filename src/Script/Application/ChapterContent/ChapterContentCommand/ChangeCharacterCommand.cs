/*
 * Command built from an XML element's slot, show and mask attributes. Excecute shows or hides that
 * slot, applies the mask, then sets the slot's character to 1 whether it was shown or hidden.
 */
using System.Xml.Linq;
using System.Security.Permissions;
using System;

namespace Assets.Script.Application.ChapterContentCommand
{
    public class ChangeCharacterCommand : Command
    {
        ICharacterController ChracterController;
        int Slot;
        bool Show;
        bool Mask;

        public ChangeCharacterCommand(ICharacterController chracteController, XElement element)
        {
            // A missing attribute makes Attribute return null and .Value throw. A non-numeric
            // slot, or a show or mask value other than true or false in any case, makes Parse
            // throw.
            this.Slot = int.Parse(element.Attribute("slot").Value);
            this.Show = bool.Parse(element.Attribute("show").Value);
            this.Mask = bool.Parse(element.Attribute("mask").Value);
            this.ChracterController = chracteController;
        }

        ~ChangeCharacterCommand()
        {
            this.ChracterController = null;
        }

        public override void Excecute()
        {
            if(Show) ChracterController.ShowCharacter(Slot);
            else ChracterController.HideCharacter(Slot);
            ChracterController.SetMask(Slot, Mask);
            ChracterController.SetCharacter(Slot, 1);
        }
    }
}
