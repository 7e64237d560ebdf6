/*
 * Asks the server for its server list for the given app version and passes the first entry to the
 * caller.
 */
using System;
using PL.Network;

public class ReuqestServerDataService
{
    public void RequestServerData(int appVersion, Action<ServerData> onFinished)
    {
        GetServerListAPI.Send sendData = new GetServerListAPI.Send
                                             {
                                                 app_version = appVersion
                                             };
        GetServerListAPI getServerList = new GetServerListAPI(sendData);

        // Only allData[0] is used; further entries are dropped, and the callback runs only on
        // success.
        getServerList.onSuccess = delegate(GetServerListAPI.Response data)
                                  {
                                      if (onFinished != null)
                                          onFinished(data.allData[0]);
                                  };

        APINetworkService.RequestProcedual(getServerList,true);
    }
}
