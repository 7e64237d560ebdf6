/*
 * Asks "diary_selectionlevel_score" to score a choice: the request names both a chapter and a
 * selection inside it, and the reply returns a numeric score plus an array of rewards.
 */
using Assets.Script.DataAccess;
using GAF.Core;

namespace PL.Network
{
    public class DiarySelectionScoreAPI : BaseAPI<DiarySelectionScoreAPI.Send, DiarySelectionScoreAPI.Response>
    {
        public DiarySelectionScoreAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "diary_selectionlevel_score";
            }

            // Writes are ignored, so no caller can redirect this request to another endpoint.
            set
            {
                //do nothing.
            }
        }

        public class Send : Network.RequestUser
        {
            public int chapter_id;
            public int selection_id;
        }

        public class Response : IResponseAPI
        {
            public int score;
            /// <summary>
            /// With no initializer, this array is null until something assigns it.
            /// </summary>
            public Reward[] rewards;
        }
    }
}
