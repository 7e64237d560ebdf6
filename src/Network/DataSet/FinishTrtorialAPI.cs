/*
 * Reports the end of the tutorial through "request_tutorial_finish" and receives a player id. Its
 * request is keyed by a device UID and version numbers instead of RequestUser.
 */
using GAF.Core;

namespace PL.Network
{
    public class FinishTrtorialAPI : BaseAPI<FinishTrtorialAPI.Send, FinishTrtorialAPI.Response>
    {
        public FinishTrtorialAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "request_tutorial_finish";
            }

            set
            {
                //do nothing.
            }
        }

        public class Send : ISendAPI
        {
            public string deviceUID;
            /// <summary>
            /// Both version fields are read from UserRecordInfo.serverData when Send is
            /// constructed, so a later change to serverData does not reach an instance already
            /// built.
            /// </summary>
            public int app_version = UserRecordInfo.serverData.appVersion;
            public int static_version = UserRecordInfo.serverData.staticVersion;
        }

        public class Response : IResponseAPI
        {
            public int player_id;
        }
    }
}
