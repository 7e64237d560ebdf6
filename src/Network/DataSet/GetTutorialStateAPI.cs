/*
 * Queries "request_tutorial_state" and receives an integer status. The request implements ISendAPI
 * directly, carrying a device UID, a notification id and version numbers instead of RequestUser
 * members.
 */
using GAF.Core;

namespace PL.Network
{
    public class GetTutorialStateAPI : BaseAPI<GetTutorialStateAPI.Send, GetTutorialStateAPI.Response>
    {
        public GetTutorialStateAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "request_tutorial_state";
            }

            // The setter ignores its value.
            set
            {
                //do nothing.
            }
        }

        public class Send : ISendAPI
        {
            public string deviceUID;
            /// <summary>
            /// Like deviceUID, null unless the caller assigns it.
            /// </summary>
            public string notificationId;
            /// <summary>
            /// Both version fields are copied from UserRecordInfo.serverData when Send is
            /// constructed, not when the request is made.
            /// </summary>
            public int app_version = UserRecordInfo.serverData.appVersion;
            public int static_version = UserRecordInfo.serverData.staticVersion;
        }

        public class Response : IResponseAPI
        {
            public int status;
        }
    }
}
