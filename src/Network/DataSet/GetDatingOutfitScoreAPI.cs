/*
 * Requests a dating outfit score from "request_datingoutfit_score" for one mission and one
 * character, and receives a single DatingMissionReward rather than a list.
 */
using Assets.Script.DataAccess;
using GAF.Core;

namespace PL.Network
{
    public class GetDatingOutfitScoreAPI : BaseAPI<GetDatingOutfitScoreAPI.Send, GetDatingOutfitScoreAPI.Response>
    {
        public GetDatingOutfitScoreAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "request_datingoutfit_score";
            }

            // The assigned value is discarded, so APIName always returns the literal.
            set
            {
                //do nothing.
            }
        }

        public class Send : Network.RequestUser
        {
            public int mission_id;
            /// <summary>
            /// Paired with mission_id; both default to 0 if left unset.
            /// </summary>
            public int character_id;
        }

        public class Response : IResponseAPI
        {
            public DatingMissionReward allData;
        }
    }
}
