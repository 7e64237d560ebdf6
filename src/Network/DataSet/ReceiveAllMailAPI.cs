/*
 * Collects several mail items at once through "receive_all_mail_item". The request sends a list of
 * mail ids, and the reply returns an integer count, not a success flag.
 */
using Assets.Script.DataAccess;
using GAF.Core;
using System.Collections.Generic;

namespace PL.Network
{
    public class ReceiveAllMailAPI : BaseAPI<ReceiveAllMailAPI.Send, ReceiveAllMailAPI.Response>
    {
        public ReceiveAllMailAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "receive_all_mail_item";
            }

            // Writes are discarded.
            set
            {
                //do nothing.
            }
        }

        public class Send : Network.RequestUser
        {
            /// <summary>
            /// Null unless the caller assigns a list.
            /// </summary>
            public List<int> mailid_list;
        }

        public class Response : IResponseAPI
        {
            public int count;
        }
    }
}
