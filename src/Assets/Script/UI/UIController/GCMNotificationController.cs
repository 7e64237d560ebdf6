/*
 * Sets up push notifications. Init stores a completion callback and starts a Google Play services
 * version check. CheckPlayServiceOnFinish registers for notifications when the state matches
 * SUPPROT; otherwise it shows an update dialog whose action opens a store page.
 * GCMRegisterOnFinish stores the registration id, marks the tool initialized and runs the stored
 * callback.
 */
using UnityEngine;
using System;

public class GCMNotificationController : MonoBehaviour
{
    public GCMNotificationController ()
    {
    }

    #region public method

    public static void Init (Action complete = null)
    {
        // The field is static, so a later Init replaces an earlier callback.
        onComplete = complete;

        GCMNotificationTool.CheckPlayServiceVersion ();
    }

    #region event

    /// <summary>
    /// 檢查Ｇｏｏｇｌｅ Ｐｌａｙ為可用狀態
    /// </summary>
    /// <param name="state"></param>
    private void CheckPlayServiceOnFinish (string state)
    {
        // The state arrives as text and is compared with the enum member's name.
        if (state.Equals (PlayServicesState.SUPPROT.ToString ())) {
            GCMNotificationTool.GCMRegister ();
        } else {			
            Action ov = delegate () {
                Application.OpenURL ("https://play.google.com/store/apps/details?id=com.google.android.gms");
            };

            BaseDialogFactory factory = new BaseDialogFactory("版本不符，請更新Google play service", string.Empty, ov);

            factory.CreateDialog();
        }
    }

    /// <summary>
    /// 註冊結束
    /// </summary>
    /// <param name="regID"></param>
    private void GCMRegisterOnFinish (string regID)
    {
        // regID and IsInit are set before the callback runs, so the callback sees them.
        GCMNotificationTool.regID = regID;
        GCMNotificationTool.IsInit = true;

        if (onComplete != null) {
            onComplete ();
        }
    }

    #endregion
    #endregion

    private static bool tokenSend = false;
    private static Action ov;

    private static Action onComplete = null;
}
