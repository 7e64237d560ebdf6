/*
 * Requests deletion of an owned cloth through "delete_having_cloth": the request adds one cloth id
 * to what RequestUser holds, and the reply carries only a success flag.
 */
using Assets.Script.DataAccess;
using GAF.Core;

namespace PL.Network
{
    public class DeletePlayerClothAPI : BaseAPI<DeletePlayerClothAPI.Send, DeletePlayerClothAPI.Response>
    {
        public DeletePlayerClothAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "delete_having_cloth";
            }

            // Assignments are dropped here, so the getter keeps returning the fixed endpoint name.
            set
            {
                //do nothing.
            }
        }

        public class Send : Network.RequestUser
        {   
            public int cloth_id;
        }

        public class Response : IResponseAPI
        {
            public bool success;
        }
    }
}
