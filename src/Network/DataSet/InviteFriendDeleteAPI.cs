/*
 * Deletes a friend invite through "delete_friend_invite" by mail id. It takes the same mail_id
 * input as InviteFriendAgreeAPI but returns a bool.
 */
using GAF.Core;

namespace PL.Network
{
    public class InviteFriendDeleteAPI : BaseAPI<InviteFriendDeleteAPI.Send, InviteFriendDeleteAPI.Response>
    {
        public InviteFriendDeleteAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "delete_friend_invite";
            }

            // Writes have no effect.
            set
            {
                //do nothing.
            }
        }

        public class Send : Network.RequestUser
        {
            public int mail_id;
        }

        public class Response : IResponseAPI
        {
            public bool success;
        }
    }
}
