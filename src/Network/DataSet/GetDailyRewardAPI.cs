/*
 * Claims the daily active rewards through "get_daily_active_rewards"; nothing is sent beyond
 * RequestUser, and the reply is a single success flag.
 */
using Assets.Script.DataAccess;
using GAF.Core;

namespace PL.Network
{
    public class GetDailyRewardAPI : BaseAPI<GetDailyRewardAPI.Send, GetDailyRewardAPI.Response>
    {
        public GetDailyRewardAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "get_daily_active_rewards";
            }

            // Ignores writes, keeping the endpoint name fixed.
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
            public bool success;
        }
    }
}
