/*
 * Asks "reduce_mission_ticket" to take away a mission ticket. Nothing is sent beyond RequestUser,
 * and the reply is an integer status.
 */
using GAF.Core;

namespace PL.Network
{
    public class ReduceMissionTicketAPI : BaseAPI<ReduceMissionTicketAPI.Send, ReduceMissionTicketAPI.Response>
    {
        public ReduceMissionTicketAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "reduce_mission_ticket";
            }

            // Writes have no effect on the name.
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
            public int status;
        }
    }
}
