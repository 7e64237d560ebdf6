/*
 * Claims an ad reward through "reward_for_Ad". The reply gives an item id and an amount as two
 * plain ints, not a Reward object.
 */
using Assets.Script.DataAccess;
using GAF.Core;

namespace PL.Network
{
    public class RewardForAD : BaseAPI<RewardForAD.Send, RewardForAD.Response>
    {
        public RewardForAD(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "reward_for_Ad";
            }

            // Assignments are dropped, so the literal is always returned.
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
            public int itemID;
            public int amount;
        }
    }
}
