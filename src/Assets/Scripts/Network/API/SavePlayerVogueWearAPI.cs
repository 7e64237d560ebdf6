/*
 * Wraps the save_vogue_wearing call: Send carries the player fields plus a list of cloth IDs, and
 * Response reports success.
 */
using UnityEngine;
using System.Collections.Generic;

namespace PL.Network{

    public class SavePlayerVogueWearAPI : BaseAPI<SavePlayerVogueWearAPI.Send, SavePlayerVogueWearAPI.Response> {

        public SavePlayerVogueWearAPI(Send send) : base(send) { }

        public override string APIName {
            get { return "save_vogue_wearing"; }
            set { }
        }

        public class Send : RequestUser {
            public List<int> ClothID;
        }

        public class Response : IResponseAPI {
            public bool success;
        }
    }

}
