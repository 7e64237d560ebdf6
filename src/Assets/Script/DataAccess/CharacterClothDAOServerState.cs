/*
 * Online clothing strategy that reads the nowClothID list from the owning DAO's CharacterCloth on
 * each call, so it returns whatever the DAO currently holds.
 */
using System.Collections.Generic;

namespace Assets.Script.DataAccess
{
    public class CharacterClothDAOServerState : CharacterClothDAOState
    {
        public CharacterClothDAOServerState(CharacterClothDAO dao)
            : base(dao)
        {

        }

        public override List<int> CharacterClothing()
        {
            // This is read from the DAO each time instead of being cached in this state.
            return characterClothDAO.CharacterCloth.nowClothID;
        }
    }
}
