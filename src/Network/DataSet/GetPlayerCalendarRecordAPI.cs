/*
 * Retrieves the player's calendar records through "get_player_calendar_record". The request adds
 * nothing to RequestUser, and the reply is a List<CalendarRecordData>.
 */
using Assets.Script.DataAccess;
using GAF.Core;
using System.Collections.Generic;

namespace PL.Network
{
    public class GetPlayerCalendarRecordAPI : BaseAPI<GetPlayerCalendarRecordAPI.Send, GetPlayerCalendarRecordAPI.Response>
    {
        public GetPlayerCalendarRecordAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "get_player_calendar_record";
            }

            // Writes are discarded, so the getter always yields the literal.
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
            public List<CalendarRecordData> allData;
        }
    }
}
