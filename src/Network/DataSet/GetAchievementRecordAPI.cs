/*
 * Fetches the player's achievement records from "get_achievement_record"; the request carries
 * nothing beyond RequestUser, and the reply is a list of AchievementRecordData.
 */
using Assets.Script.DataAccess;
using GAF.Core;
using System.Collections.Generic;

namespace PL.Network
{
    public class GetAchievementRecordAPI : BaseAPI<GetAchievementRecordAPI.Send, GetAchievementRecordAPI.Response>
    {
        public GetAchievementRecordAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "get_achievement_record";
            }

            set
            {
                //do nothing.
            }
        }

        /// <summary>
        /// Declares no fields of its own; it holds only what it inherits from RequestUser.
        /// </summary>
        public class Send : Network.RequestUser
        {
        }

        public class Response : IResponseAPI
        {
            /// <summary>
            /// Null until assigned, since the field has no initializer.
            /// </summary>
            public List<AchievementRecordData> allData;
        }
    }
}
