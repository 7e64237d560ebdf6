/*
 * Quits an outfit mission through "quit_storyoufit_mission" by sending its mission id; the reply
 * carries only a success flag.
 */
using Assets.Script.DataAccess;
using GAF.Core;

namespace PL.Network
{
    public class QuitOutfitMissionAPI : BaseAPI<QuitOutfitMissionAPI.Send, QuitOutfitMissionAPI.Response>
    {
        public QuitOutfitMissionAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "quit_storyoufit_mission";
            }

            // Assignments are ignored, keeping the name fixed.
            set
            {
                //do nothing.
            }
        }

        public class Send : Network.RequestUser
        {
            /// <summary>
            /// Defaults to 0 when not set.
            /// </summary>
            public int mission_id;

        }

        public class Response : IResponseAPI
        {
            public bool success;
        }
    }
}
