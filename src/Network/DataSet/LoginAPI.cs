/*
 * Logs in through "request_login" with a device UID and version numbers, and receives a player id.
 * Its Send and Response shapes match FinishTrtorialAPI's, though the endpoint differs.
 */
using GAF.Core;

namespace PL.Network
{
    public class LoginAPI : BaseAPI<LoginAPI.Send, LoginAPI.Response>
    {
        public LoginAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "request_login";
            }

            // The setter discards its value.
            set
            {
                //do nothing.
            }
        }

        public class Send : ISendAPI
        {
            public string deviceUID;
            /// <summary>
            /// Read from UserRecordInfo.serverData when Send is constructed, so later changes do
            /// not reach an existing instance.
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
