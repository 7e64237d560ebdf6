/*
 * Reads the player's current outfit from "get_dressing_data" as a plain list of cloth ids. That is
 * the same List<int> shape that SavePlayerDressAPI sends back.
 */
using Assets.Script.DataAccess;
using GAF.Core;
using System.Collections.Generic;

namespace PL.Network
{
    public class GetPlayerDressAPI : BaseAPI<GetPlayerDressAPI.Send, GetPlayerDressAPI.Response>
    {
        public GetPlayerDressAPI(Send send) : base(send) { }
        
        public override string APIName
        {
            get
            {
                return "get_dressing_data";
            }

            // Assignments have no effect.
            set
            {
                //do nothing.
            }
        }

        public class Send : Network.RequestUser
        {
        }

        public class Response : IResponseAPI
        {
            /// <summary>
            /// Null until assigned.
            /// </summary>
            public List<int> clothID;
        }
    }
}
