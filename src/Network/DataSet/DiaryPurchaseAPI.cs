/*
 * Purchases a diary level through "diary_purchaselevel", sending a chapter id on top of the
 * RequestUser data and reading back a single success flag.
 */
using Assets.Script.DataAccess;
using GAF.Core;

namespace PL.Network
{
    public class DiaryPurchaseAPI : BaseAPI<DiaryPurchaseAPI.Send, DiaryPurchaseAPI.Response>
    {
        public DiaryPurchaseAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "diary_purchaselevel";
            }

            // Any value written to APIName is discarded; the name stays "diary_purchaselevel".
            set
            {
                //do nothing.
            }
        }

        public class Send : Network.RequestUser
        {
            public int chapter_id;
        }

        public class Response : IResponseAPI
        {
            public bool success;
        }
    }
}
