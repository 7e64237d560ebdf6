/*
 * Sends a friend mail through "send_mail_friend" to the player given by receive_id, and reads back
 * a success flag.
 */
using GAF.Core;

namespace PL.Network
{
    public class InvitePlayerAPI : BaseAPI<InvitePlayerAPI.Send, InvitePlayerAPI.Response>
    {
        public InvitePlayerAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "send_mail_friend";
            }

            // Assignments are discarded.
            set
            {
                //do nothing.
            }
        }

        public class Send : Network.RequestUser
        {
            /// <summary>
            /// Defaults to 0 if not assigned.
            /// </summary>
            public int receive_id;
        }

        public class Response : IResponseAPI
        {
            public bool success;
        }
    }
}
