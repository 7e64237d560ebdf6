/*
 * Fetches the vogue contestants from "request_contestants". The request carries only inherited
 * RequestUser data, and the reply is a list of Contestants.
 */
using Assets.Script.DataAccess;
using Assets.Script.DataAccess.DataStruct;
using GAF.Core;
using System.Collections.Generic;

namespace PL.Network
{
    public class GetVogueContestantsAPI : BaseAPI<GetVogueContestantsAPI.Send, GetVogueContestantsAPI.Response>
    {
        public GetVogueContestantsAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "request_contestants";
            }

            // Assignments have no effect on the returned name.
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
            public List<Contestants> allData;
        }
    }
}
