/*
 * Logs loading-screen activity through "loading_click_log": a character number, a click count and
 * a loading time. The reply's success field is an int here, not a bool.
 */
using GAF.Core;

namespace PL.Network
{
    public class LoadingLogAPI : BaseAPI<LoadingLogAPI.Send, LoadingLogAPI.Response>
    {
        public LoadingLogAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "loading_click_log";
            }

            // Writes are dropped.
            set
            {
                //do nothing.
            }
        }

        public class Send : Network.RequestUser
        {
            public int character;
            public int click_count;
            /// <summary>
            /// Held as a double, so fractional values are kept.
            /// </summary>
            public double loading_time;
        }

        public class Response : IResponseAPI
        {
            public int success;
        }
    }
}
