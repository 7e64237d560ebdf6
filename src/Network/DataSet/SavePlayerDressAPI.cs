/*
 * Saves the player's current outfit through "save_player_cloth_now" as a list of cloth ids, the
 * same shape GetPlayerDressAPI returns; the reply carries a success flag.
 */
using GAF.Core;
using System.Collections.Generic;

namespace PL.Network
{
    public class SavePlayerDressAPI : BaseAPI<SavePlayerDressAPI.Send, SavePlayerDressAPI.Response>
    {
        public SavePlayerDressAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "save_player_cloth_now";
            }

            // The assigned value is ignored.
            set
            {
                //do nothing.
            }
        }

        public class Send : Network.RequestUser
        {
            /// <summary>
            /// Null unless the caller assigns it.
            /// </summary>
            public List<int> cloth_array;
        }

        public class Response : IResponseAPI
        {
            public bool success;
        }
    }
}
