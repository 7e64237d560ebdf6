public class ServerData
{
    //ServerID
    public int serverID;

    //Name
    public string serverName;

    //Http連線位置
    public string serverHttp;

    //Patch中繼站位置
    public string serverPatch;

    //版本號碼
    public int appVersion;

    //靜態資料庫版本號
    public int staticVersion;

    //狀態 1:Maintain 2:OK

	public int serverStatus;

	public ServerData()
	{
	}

}
