/*
 * Calls "get_calender_rank" with a mission id and gets back a success flag, so the reply carries
 * no rank values in these fields.
 */
using GAF.Core;

namespace PL.Network
{
    public class GetCalendarRankAPI : BaseAPI<GetCalendarRankAPI.Send, GetCalendarRankAPI.Response>
    {
        public GetCalendarRankAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "get_calender_rank";
            }

            // Values set here are thrown away; the getter's literal wins.
            set
            {
                //do nothing.
            }
        }

        public class Send : Network.RequestUser
        {
            /// <summary>
            /// Default is 0 when the caller does not set it.
            /// </summary>
            public int mission_id;
        }

        public class Response : IResponseAPI
        {
            public bool success;
        }
    }
}
