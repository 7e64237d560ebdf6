/*
 * Runs login after the version check finishes. It fetches the tutorial state, then the player ID,
 * and stores both in UserRecordInfo. It then picks the scene to open after the loading page and
 * loads LoadingPage once UpdateVersionRequestService reports its static data done.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// 登入: 版本確認後取得教學狀態與玩家ID, 靜態資料放入 DAOStaticService 後前往讀取頁
/// </summary>
public class LoginController : MonoBehaviour
{
    public VersionCodeManager versionCodeManager;
    public UpdateVersionRequestService updateVersionRequestService;

    void Awake()
    {
        versionCodeManager.apiOnComplete = RequestLogin;
    }

    private void RequestLogin()
    {
        RequestLoginService loginService = new RequestLoginService();
        loginService.RequestTutorialState(delegate(int status)
        {
            UserRecordInfo.teachStatus = status;
            loginService.RequestLogin(delegate(int playerID)
            {
                UserRecordInfo.player.Playerid = playerID;
                // Only the HomePage tutorial state leads to HomePage. Every other state leads to
                // NewTeach.
                SceneInfo.LoadNextScene = (status == (int)TutorialState.HomePage) ? "HomePage" : "NewTeach";
                StartCoroutine(LoadLoadingPage());
            });
        });
    }

    //讀取頁會讀靜態資料: 等靜態資料下載完成
    private IEnumerator LoadLoadingPage()
    {
        while (!updateVersionRequestService.isDone)
        {
            yield return null;
        }
        Application.LoadLevel("LoadingPage");
    }
}
