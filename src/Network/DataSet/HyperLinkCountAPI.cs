/*
 * Posts to "merchandise_hyperlink" with one merchandise id and receives only a success flag.
 */
using GAF.Core;

namespace PL.Network
{
    public class HyperLinkCountAPI : BaseAPI<HyperLinkCountAPI.Send, HyperLinkCountAPI.Response>
    {
        public HyperLinkCountAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "merchandise_hyperlink";
            }

            // Writes are ignored, so the endpoint name stays fixed.
            set
            {
                //do nothing.
            }
        }

        public class Send : Network.RequestUser
        {
            /// <summary>
            /// Defaults to 0 when left unset.
            /// </summary>
            public int merchandise_id;
        }

        public class Response : IResponseAPI
        {
            public bool success;
        }
    }
}
