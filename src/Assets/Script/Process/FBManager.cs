/*
 * When a Facebook invite completes, requests the invite reward from the server if CheckRewardTime
 * allows it.
 */
using Facebook;
using UnityEngine;

public class FBManager : MonoBehaviour {

    public void FBInviteOnComplete() {
        if ( CheckRewardTime() ) {
            RequestFBInviteRewardService service = new RequestFBInviteRewardService();
            service.ReuqestFBReward();
        }
    }

    /// <summary>
    /// 檢查邀請上限
    /// </summary>
    /// <returns></returns>
    private bool CheckRewardTime() {

        return true;
    }



}
