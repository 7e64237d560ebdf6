/*
 * Saves the chosen theme through "save_player_theme_now" by one theme id, and gets back only a
 * success flag.
 */
using GAF.Core;

namespace PL.Network
{
    public class SavePlayerThemeAPI : BaseAPI<SavePlayerThemeAPI.Send, SavePlayerThemeAPI.Response>
    {
        public SavePlayerThemeAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "save_player_theme_now";
            }

            // Writes are discarded, keeping the endpoint fixed.
            set
            {
                //do nothing.
            }
        }

        public class Send : Network.RequestUser
        {
            /// <summary>
            /// Defaults to 0 if left unset.
            /// </summary>
            public int theme_id;
        }

        public class Response : IResponseAPI
        {
            public bool success;
        }
    }
}
