/*
 * Claims a reward through "reward_for_FB_invite", sending nothing beyond RequestUser. The reply is
 * a single Reward rather than an array.
 */
using Assets.Script.DataAccess;
using GAF.Core;

namespace PL.Network
{
    public class InviteFBRewardAPI : BaseAPI<InviteFBRewardAPI.Send, InviteFBRewardAPI.Response>
    {
        public InviteFBRewardAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "reward_for_FB_invite";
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
            public Reward rewardData;
        }
    }
}
