/*
 * Opens a dating gift box through "request_dating_giftbox" for one character id, and reads back an
 * array of Reward entries.
 */
using Assets.Script.DataAccess;
using GAF.Core;

namespace PL.Network
{
    public class GetDatingRewardAPI : BaseAPI<GetDatingRewardAPI.Send, GetDatingRewardAPI.Response>
    {
        public GetDatingRewardAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "request_dating_giftbox";
            }

            // Writes are dropped; the getter always yields "request_dating_giftbox".
            set
            {
                //do nothing.
            }
        }

        public class Send : Network.RequestUser
        {
            public int character_id;
        }

        public class Response : IResponseAPI
        {
            /// <summary>
            /// Null until something assigns the array.
            /// </summary>
            public Reward[] rewards;
        }
    }
}
