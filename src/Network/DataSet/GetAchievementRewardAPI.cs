/*
 * Claims an achievement's rewards through "get_achievement_rewards" by sending one achievement id
 * with the RequestUser data; the reply carries only a success flag.
 */
using Assets.Script.DataAccess;
using GAF.Core;

namespace PL.Network
{
    public class GetAchievementRewardAPI : BaseAPI<GetAchievementRewardAPI.Send, GetAchievementRewardAPI.Response>
    {
        public GetAchievementRewardAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "get_achievement_rewards";
            }

            // Ignores the assigned value, so the literal name is always the one returned.
            set
            {
                //do nothing.
            }
        }

        public class Send : Network.RequestUser
        {
            public int achievement_id;
        }

        public class Response : IResponseAPI
        {
            public bool success;
        }
    }
}
