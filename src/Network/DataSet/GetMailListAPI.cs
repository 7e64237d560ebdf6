/*
 * Lists mail from "mail_list". The reply keeps friend-join mails and attachment mails in two
 * separate lists, so a reader must walk both to cover every mail.
 */
using GAF.Core;
using System.Collections.Generic;

namespace PL.Network
{
    public class GetMailListAPI : BaseAPI<GetMailListAPI.Send, GetMailListAPI.Response>
    {
        public GetMailListAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "mail_list";
            }

            // The assigned value is ignored; the literal is returned.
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
            public List<JoinFriendMail> joinmailData;
            /// <summary>
            /// Like joinmailData, null until assigned.
            /// </summary>
            public List<AttachmentMail> attchmentData;
        }
    }
}
