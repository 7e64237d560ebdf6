/*
 * Opens a dialog for the ad from ADDAO.FindEnableAD, or does nothing if none is enabled. The
 * banner arrives later through AssetBundleService; clicking it logs the click, opens the ad URL
 * and closes the dialog, and the Close child just closes it.
 */
using UnityEngine;

/// <summary>
/// 廣告對話框: 顯示開啟中的廣告; 點擊廣告記錄點擊並開啟廣告網址, 關閉鈕關閉
/// </summary>
public class ADDialogService
{
    public static void Enable()
    {
        ADDAO adDAO = DAOFactory.GetDAO(DAOType.AD) as ADDAO;
        ADData ad = adDAO.FindEnableAD();
        if (ad == null)
        {
            return;
        }

        GameObject dialog = Object.Instantiate(Resources.Load(GlobalResourcesPath.DialogPrefab + "ADDialog")) as GameObject;
        // The prefab must have children named Image and Close; Find returns null otherwise.
        GameObject image = dialog.transform.Find("Image").gameObject;
        AssetBundleService.Load(ad.image, (assets) =>
        {
            image.GetComponent<UITexture>().mainTexture = assets.NoticBanner;
        });

        UIEventListener.Get(image).onClick = (go) =>
        {
            LogAPIService.ClickAD(ad.id);
            Application.OpenURL(ad.url);
            Object.Destroy(dialog);
        };
        UIEventListener.Get(dialog.transform.Find("Close").gameObject).onClick = (go) =>
        {
            Object.Destroy(dialog);
        };
    }
}
