/*
 * Fetches a dictionary code string from "player_get_dictionary_code", sending only the inherited
 * RequestUser data.
 */
using GAF.Core;

namespace PL.Network
{
    public class GetDictionaryCodeAPI : BaseAPI<GetDictionaryCodeAPI.Send, GetDictionaryCodeAPI.Response>
    {
        public GetDictionaryCodeAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "player_get_dictionary_code";
            }

            // Assignment is ignored, so the endpoint name cannot change.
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
            /// Null until assigned, as reference fields start out null.
            /// </summary>
            public string dictionaryCode;
        }
    }
}
