/*
 * Accepts a friend invite through "agree_friend_invite" by mail id. The reply is an integer
 * status, not the bool success flag that the delete counterpart returns.
 */
using GAF.Core;

namespace PL.Network
{
    public class InviteFriendAgreeAPI : BaseAPI<InviteFriendAgreeAPI.Send, InviteFriendAgreeAPI.Response>
    {
        public InviteFriendAgreeAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "agree_friend_invite";
            }

            // The setter ignores its value.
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
            public int status;
        }
    }
}
