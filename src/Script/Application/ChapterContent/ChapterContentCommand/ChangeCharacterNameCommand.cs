/*
 * Command that resolves a character's name once at construction. On Excecute it hides the name
 * display for SpeakType.Aside characters, or shows it with the name.
 */
using Assets.Script.DataAccess;

namespace Assets.Script.Application.ChapterContentCommand
{
    public class ChangeCharacterNameCommand : Command
    {
        ICharacterName ChracterNameController;
        string Name;
        bool HideName;

        public ChangeCharacterNameCommand(ICharacterName chracterNameController, int characterID)
        {
            this.ChracterNameController = chracterNameController;
            var characterDAO = DAOFactory.GetDAO(DAOType.Character) as CharacterDAO;
            CharacterData data = characterDAO.FindCharacterDetail(characterID);
            // When no character is found, Name stays null and HideName false, so Excecute shows
            // the name display and passes it null.
            if (data == null)
                return;

            Name = data.Name;
            HideName = data.Type.Equals(SpeakType.Aside);
        }

        ~ChangeCharacterNameCommand()
        {
            ChracterNameController = null;
        }

        public override void Excecute()
        {
            if (HideName) ChracterNameController.Hide();
            else
            {
                ChracterNameController.Show();
                ChracterNameController.SetName(Name);
            }
        }
    }
}
