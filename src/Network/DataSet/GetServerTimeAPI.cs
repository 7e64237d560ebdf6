/*
 * Reads the server's time from "get_server_time" as a string. The reply field is a raw string and
 * is not parsed into a time type in these classes.
 */
using GAF.Core;

namespace PL.Network
{
    public class GetServerTimeAPI : BaseAPI<GetServerTimeAPI.Send, GetServerTimeAPI.Response>
    {
        public GetServerTimeAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "get_server_time";
            }

            // Assignments are discarded.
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
            public string date;
        }
    }
}
