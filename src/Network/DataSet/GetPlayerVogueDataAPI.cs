/*
 * Requests the player's vogue data from "request_vogue_data". The reply is a single
 * VogueRequestData object rather than a list, and nothing extra is sent.
 */
using Assets.Script.DataAccess;
using Assets.Script.DataAccess.DataStruct;
using GAF.Core;

namespace PL.Network
{
    public class GetPlayerVogueDataAPI : BaseAPI<GetPlayerVogueDataAPI.Send, GetPlayerVogueDataAPI.Response>
    {
        public GetPlayerVogueDataAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "request_vogue_data";
            }

            // The setter throws away its value.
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
            public VogueRequestData allData;

        }
    }
}
