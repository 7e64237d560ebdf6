/*
 * Likes an outfit through "like_outfit", identifying it by the same outfitmission_record_id that
 * GetOutfitMissionDataAPI uses. The reply is only a success flag.
 */
using Assets.Script.DataAccess;
using GAF.Core;

namespace PL.Network
{
    public class LikeOutfitAPI : BaseAPI<LikeOutfitAPI.Send, LikeOutfitAPI.Response>
    {
        public LikeOutfitAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "like_outfit";
            }

            // Any assigned value is ignored.
            set
            {
                //do nothing.
            }
        }

        public class Send : Network.RequestUser
        {
            public int outfitmission_record_id;
        }

        public class Response : IResponseAPI
        {
            public bool success;
        }
    }
}
