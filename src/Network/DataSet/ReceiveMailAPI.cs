/*
 * Collects the item attached to one mail through "receive_mail_item" by mail id. ReceiveAllMailAPI
 * is the batch version that takes a list of ids.
 */
using Assets.Script.DataAccess;
using GAF.Core;

namespace PL.Network
{
    public class ReceiveMailAPI : BaseAPI<ReceiveMailAPI.Send, ReceiveMailAPI.Response>
    {
        public ReceiveMailAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "receive_mail_item";
            }

            // The setter ignores its value.
            set
            {
                //do nothing.
            }
        }

        public class Send : Network.RequestUser
        {
            public int mail_id;
        }

        public class Response : IResponseAPI
        {
            public bool success;
        }
    }
}
