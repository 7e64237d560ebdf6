/*
 * Abstract base for the clothing strategies: it keeps the owning CharacterClothDAO for subclasses
 * and leaves CharacterClothing, the list of worn clothing ids, to them.
 */
using System.Collections.Generic;

namespace Assets.Script.DataAccess
{
    public abstract class CharacterClothDAOState
    {
        public abstract List<int> CharacterClothing();

        public CharacterClothDAOState(CharacterClothDAO characterClothDAO)
        {
            this.characterClothDAO = characterClothDAO;
        }

        protected CharacterClothDAO characterClothDAO;
    }
}
