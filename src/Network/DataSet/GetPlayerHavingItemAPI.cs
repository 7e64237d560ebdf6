/*
 * Fetches the player's owned items from "get_having_item". The reply uses HavingItemData, the same
 * element type GetPlayerThemeAPI returns for themes.
 */
using Assets.Script.DataAccess;
using GAF.Core;
using System.Collections.Generic;

namespace PL.Network
{
    public class GetPlayerHavingItemAPI : BaseAPI<GetPlayerHavingItemAPI.Send, GetPlayerHavingItemAPI.Response>
    {
        public GetPlayerHavingItemAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "get_having_item";
            }

            // Writes are dropped, so the literal is always returned.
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
            public List<HavingItemData> allData;
        }
    }
}
