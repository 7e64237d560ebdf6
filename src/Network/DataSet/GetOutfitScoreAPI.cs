/*
 * Requests an outfit score for a mission and receives a NormalMissionReward. Unlike its sibling
 * requests, the endpoint name is not fixed: it comes from whatever the caller assigns.
 */
using Assets.Script.DataAccess;
using GAF.Core;

namespace PL.Network
{
    public class GetOutfitScoreAPI : BaseAPI<GetOutfitScoreAPI.Send, GetOutfitScoreAPI.Response>
    {
        public GetOutfitScoreAPI(Send send) : base(send) { }

        /// <summary>
        /// Backs APIName; it is null until the setter runs, so the getter returns null before then.
        /// </summary>
        private string assignAPIName;
        public override string APIName
        {
            get
            {
                return assignAPIName;
            }

            set
            {
                // Stores the caller's endpoint name, which the getter returns unchanged.
                assignAPIName = value;
            }
        }

        public class Send : Network.RequestUser
        {
            public int mission_id;

        }

        public class Response : IResponseAPI
        {
            public NormalMissionReward allData;
        }
    }
}
