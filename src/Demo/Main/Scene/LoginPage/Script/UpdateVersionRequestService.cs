/*
 * Fetches the server's bundle version list and has BundleVersionUIController download the bundles
 * this session lacks. Then it loads every listed file into DAOStaticService and sets isDone, which
 * LoginController waits on.
 */
using System.Collections;
using System.IO;
using System.Linq;
using UnityEngine;
using Assets.Script.DataAccess.DataStruct;

/// <summary>
/// 版本確認後啟用: 下載靜態資料, 存檔後放入 DAOStaticService
/// </summary>
public class UpdateVersionRequestService : MonoBehaviour
{
    public BundleVersionUI bundleVersionUI;

    public bool isDone { get; private set; }

    private BundleVersionList serverVersion;

    IEnumerator Start()
    {
        WWW www;
        // Retries at once, with no delay or limit, until a request returns without error.
        do
        {
            www = new WWW(UserRecordInfo.serverData.serverPatch + "/bundleversion");
            yield return www;
            if (!string.IsNullOrEmpty(www.error))
                Debug.LogWarning(www.error);
        } while (!string.IsNullOrEmpty(www.error));

        serverVersion = new JsonLoad<BundleVersionList>().LoadDataByJson(www.text);

        BundleVersionUIController controller = new BundleVersionUIController(bundleVersionUI);
        //本次遊戲已下載過的檔案不再下載
        controller.ReloadList = serverVersion.allData.FindAll(bundle =>
            bundle.Folder_txt.Split(',').Any(file => !UserRecordInfo.ReloadFileData.Contains(bundle.Version + file)));
        // A bundle is reloaded if any of its comma-separated files has no Version+file entry in
        // ReloadFileData. For example, version 3 with files a,b needs both "3a" and "3b".
        controller.TotalReload = controller.ReloadList.Count;
        controller.ReloadAllOnFinish = AddStaticData;

        if (controller.TotalReload > 0)
            controller.ReLoadData();
        else
            AddStaticData();
    }

    private void AddStaticData()
    {
        foreach (BundleVersion bundle in serverVersion.allData)
        {
            foreach (string file in bundle.Folder_txt.Split(','))
            {
                // Reads every bundle's files, including skipped ones, from
                // savePath/Version/file.txt.
                DAOStaticService.Add(file, File.ReadAllText(UserRecordInfo.savePath + "/" + bundle.Version + "/" + file + ".txt"));
            }
        }
        isDone = true;
    }
}
