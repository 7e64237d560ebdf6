/*
 * Unlocks a chapter's story CG through "unlock_story_cg" by sending the chapter id, and gets back
 * only a success flag.
 */
using GAF.Core;

namespace PL.Network
{
    public class GetPlayerStoryCGAPI : BaseAPI<GetPlayerStoryCGAPI.Send, GetPlayerStoryCGAPI.Response>
    {
        public GetPlayerStoryCGAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "unlock_story_cg";
            }

            // Writes are dropped; the name stays fixed.
            set
            {
                //do nothing.
            }
        }

        public class Send : Network.RequestUser
        {
            /// <summary>
            /// Defaults to 0 if not set.
            /// </summary>
            public int chapter_id;
        }

        public class Response : IResponseAPI
        {
            public bool success;
        }
    }
}
