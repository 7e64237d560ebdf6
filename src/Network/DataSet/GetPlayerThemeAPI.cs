/*
 * Fetches the player's themes from "get_player_theme" as HavingItemData entries.
 * SavePlayerThemeAPI is the counterpart that sends a single chosen theme id.
 */
using Assets.Script.DataAccess;
using GAF.Core;
using System.Collections.Generic;

namespace PL.Network
{
    public class GetPlayerThemeAPI : BaseAPI<GetPlayerThemeAPI.Send, GetPlayerThemeAPI.Response>
    {
        public GetPlayerThemeAPI(Send send) : base(send) {}

        public override string APIName
        {
            get
            {
                return "get_player_theme";
            }

            // Assignments are ignored.
            set
            {
                //do nothing.
            }
        }

        public class Send : Network.RequestUser
        {
        }

        public class Response : IResponseAPI
        {
            /// <summary>
            /// Null until assigned.
            /// </summary>
            public List<HavingItemData> themes;
        }
    }
}
