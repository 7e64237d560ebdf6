/*
 * Offline clothing strategy that ignores the DAO and returns the clothing ids 1, 4 and 5.
 */
using System.Collections.Generic;

namespace Assets.Script.DataAccess
{
    public class CharacterClothDAOLocalState : CharacterClothDAOState
    {
        public CharacterClothDAOLocalState(CharacterClothDAO dao) 
            : base(dao)
        {

        }

        public override List<int> CharacterClothing()
        {
            // A new list is built on each call, so a caller that changes it does not affect later
            // calls.
            List<int> nowClothingList = new List<int>();
            nowClothingList.Add(1);
            nowClothingList.Add(4);
            nowClothingList.Add(5);

            return nowClothingList;
        }
    }
}
