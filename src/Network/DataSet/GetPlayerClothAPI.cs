/*
 * Fetches the clothes the player owns from "get_having_cloth"; nothing is sent beyond RequestUser,
 * and the reply lists PurchasedCloth entries.
 */
using GAF.Core;
using System.Collections.Generic;

namespace PL.Network
{
    public class GetPlayerClothAPI : BaseAPI<GetPlayerClothAPI.Send, GetPlayerClothAPI.Response>
    {
        public GetPlayerClothAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "get_having_cloth";
            }

            // Ignores assignments.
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
            public List<PurchasedCloth> clothes;
        }
    }
}
