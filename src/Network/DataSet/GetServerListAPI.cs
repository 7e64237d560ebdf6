/*
 * Fetches the server list from "get_server_list". The request implements ISendAPI directly and
 * carries only an app version; unlike its siblings, that version is not filled in automatically.
 */
using Assets.Script.DataAccess;
using Assets.Script.DataAccess.DataStruct;
using GAF.Core;
using System.Collections.Generic;

namespace PL.Network
{
    public class GetServerListAPI : BaseAPI<GetServerListAPI.Send, GetServerListAPI.Response>
    {
        public GetServerListAPI(Send send) : base(send) { }

        public override string APIName
        {
            get
            {
                return "get_server_list";
            }

            // Writes are ignored.
            set
            {
                //do nothing.
            }
        }

        public class Send : ISendAPI
        {
            /// <summary>
            /// Has no initializer, so it stays 0 unless the caller assigns it.
            /// </summary>
            public int app_version;
        }

        public class Response : IResponseAPI
        {
            public List<ServerData> allData;
        }
    }
}
