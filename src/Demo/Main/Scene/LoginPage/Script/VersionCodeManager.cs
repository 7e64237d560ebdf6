/*
 * Performs the startup version and server check for the login scene. Awake points APIConfig at one
 * of four API paths, chosen by the serverPath inspector value. Start requests server data for
 * appVersion, and the reply replaces that path with the server's own. The reply then either blocks
 * on an update or maintenance dialog, or stores the data, sets checkVersion, enables the update
 * request service and fires apiOnComplete.
 */
using UnityEngine;
using PL.Network;

public class VersionCodeManager : MonoBehaviour
{
    public int appVersion;
    public UpdateVersionRequestService updateVersionRequestService;
    public ServerList serverPath;

    private string googleStoreLink = "https://play.google.com/store/apps/details?id=com.example.love";
    private string appStoreLink = "https://itunes.apple.com/tw/app/id0000000000";
    private string fbLink = "https://www.facebook.com/example-page/";
	

	#region APIPath
	//////////Server Path//////
	static string internalPath = "http://203.0.113.10/PRO_LOVE_SERVER/api/api.php";
	static string externalPath = "http://203.0.113.20/PRO_LOVE_SERVER/api/api.php";
	static string brivolioTestPath = "https://qa.love.example/PRO_LOVE_SERVER/api/api.php";
	static string brivolioPath = "https://ssl.love.example/PRO_LOVE_SERVER/api/api.php";
	#endregion

    /// <summary>
    /// This stays false unless the reply carries a matching version with status 0 or 1.
    /// </summary>
    public bool checkVersion { get; set; }
    /// <summary>
    /// This must be assigned before the server reply arrives, since it is invoked only from the
    /// completion callback.
    /// </summary>
    public System.Action apiOnComplete { get; set; }

    void Awake()
    {
        checkVersion = false;

        //change server
        switch (serverPath)
        {
			case ServerList.InternalServer:
				APIConfig.ServerPath = internalPath;
                break;

            case ServerList.ExternalServer:
				APIConfig.ServerPath = externalPath;
                break;

            case ServerList.MELSADEX_Test_Server:
				APIConfig.ServerPath = brivolioTestPath;
                break;

            case ServerList.MELSADEX_Server:
				APIConfig.ServerPath = brivolioPath;
                break;
        }

    }
    void Start()
    {
        RequestServerData();
    }

    private void RequestServerData()
    {
        ReuqestServerDataService dataService = new ReuqestServerDataService();
        dataService.RequestServerData(appVersion, RequestServerDataComplete);
    }

    private void RequestServerDataComplete(ServerData serverData)
    {

		// All later API calls go to the address the server reports, whichever path Awake chose.
		APIConfig.ServerPath = serverData.serverHttp;

        // Any mismatch, newer or older, shows the update dialog. Its button opens googleStoreLink
        // and quits, and processing stops here.
        if (serverData.appVersion != appVersion)
        {
            string msg = "客戶端有新版本\n請立即更新";
            UpdateAppDialogFactory dialogFactory = new UpdateAppDialogFactory(msg, delegate { Application.OpenURL(googleStoreLink); Application.Quit(); });
            dialogFactory.CreateDialog();
            return;
        }

        switch (serverData.serverStatus)
        {
            //正式遊戲
            case 0:
                UserRecordInfo.serverData = serverData;
                checkVersion = true;
                updateVersionRequestService.enabled = true;
                if (apiOnComplete != null)
                {
                    apiOnComplete();
                }
                break;
            //客服檢測
            case 1:
                checkVersion = true;
                UserRecordInfo.serverData = serverData;
                updateVersionRequestService.enabled = true;
                if (apiOnComplete != null)
                {
                    apiOnComplete();
                }
             
                break;
            //維護中
            case 2:

                // On maintenance, the dialog's button opens fbLink and quits, and checkVersion
                // stays false.
                string msg = "伺服器維護中\n詳情請看官方粉絲團";
                BaseDialogFactory baseDialogFactory = new BaseDialogFactory(msg, string.Empty, () => { Application.OpenURL(fbLink); Application.Quit(); });
                baseDialogFactory.CreateDialog();
                break;

            //特殊訊息
            default:
                break;

        }

    }


}
