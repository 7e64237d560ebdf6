/*
 * Plays the intimacy reward part of a dating settlement, and SetRewardData must come before Play.
 * Play finds the love bar, touch effect and character view in the scene, spawns one heart per
 * intimacy point gained, then hands the count and SettlementFinish to the bar and starts it. With
 * no gain it finishes at once.
 */
using UnityEngine;
using Assets.Script.DataAccess;
using System;

public class DatingSettlementUIController {

    public DatingSettlementUIController(DatingSettlementUI settlementUI) {
	
	}

    ~DatingSettlementUIController()
    {
        rewardData = null;
        onFinished = null;
    }
    //獎勵物件
    private DatingMissionReward rewardData;
    //結算結束動作點
    private Action onFinished;

    //設定獎勵物件
    public void SetRewardData(DatingMissionReward outfitMissionReward)
    {
        this.rewardData = outfitMissionReward;
    }
    //播放
    public void Play(Action onFinished)
    {
        // This is stored before the isPlay check, so a repeated Play while the bar is busy spawns
        // nothing but does replace the callback that SettlementFinish will invoke.
        this.onFinished = onFinished;
        //跑愛心充滿動畫
        DatingBarUI_Old Love_bar = GameObject.FindObjectOfType<DatingBarUI_Old>();
        TouchEffect Love_enter = GameObject.FindObjectOfType<TouchEffect>();
        CharacterControllerUI Girl_bg = GameObject.FindObjectOfType<CharacterControllerUI>();

	    Love_bar.gameObject.SetActive(true);
        DatingBarUI_Old GetDatingBarUI_Old = Love_bar.GetComponent<DatingBarUI_Old>();
        // One heart per point gained: Intimacy_before 40 and Intimacy_after 43 give 3 hearts. No
        // change or a drop gives zero or less and goes straight to SettlementFinish.
        int LoveNum = rewardData.Intimacy_after - rewardData.Intimacy_before;
        System.Random rd = new System.Random();
        if (GetDatingBarUI_Old.isPlay != true)
        {
            GetDatingBarUI_Old.isPlay = true;

            if (LoveNum > 0)
            {
                for (int i = 1; i <= LoveNum; i++)
                {

                    var _ojb = GameObject.Instantiate(Resources.Load(GlobalResourcesPath.EffectPrefab + "DatingHeart")) as GameObject;
                    DatingLoveUI GetPanelLoveUI = _ojb.GetComponent<DatingLoveUI>();
                    _ojb.transform.parent = Love_bar.transform;
                    _ojb.transform.localScale = new Vector3(0.01f, 0.01f, 0.01f);
                    _ojb.transform.localPosition = Vector3.zero;
                    GetPanelLoveUI.mouse = Love_enter;
                    // randbit(1, 6) yields 1 to 5, so start runs from 0.01 to 0.05 and end from
                    // 0.11 to 0.15.
                    int VecSpeed = randbit(1, 6);
                    var VecChageTime = 0.01f * VecSpeed;
                    var start = 0f + VecChageTime;
                    var end = 0.1f + VecChageTime;
                    // Next excludes its upper bound, so the target lands in x -270..269 and y
                    // -320..319.
                    int VecRandomX = rd.Next(-270, 270);
                    int VecRandomY = rd.Next(-320, 320);
                    Vector3 vec = new Vector3(1f, 1f, 1f);
                    Vector3 vec2 = new Vector3(VecRandomX, VecRandomY, 1f);
                    GetPanelLoveUI.SetSpeed(start, end);
                    GetPanelLoveUI.SetShow(vec, vec2, GetDatingBarUI_Old);
                }
                GetDatingBarUI_Old.SetData(LoveNum, 1, SettlementFinish);

                GetDatingBarUI_Old.PlayNow();
                Girl_bg.ShowCharacter(2);
            }
            else
            {
                SettlementFinish();
            }
        }
    }

    //當升等結束後
    private void OnLeaderBoardComplete(LeaderBoardHintDialogUI dialogUI)
    {
        GameObject.Destroy(dialogUI.gameObject);

        SettlementFinish();
    }

    //當結算結束
    private void SettlementFinish()
    {
        if (onFinished != null)
            onFinished();
    }
    /// <summary>
    /// Each Random is seeded from a new Guid's hash, so back-to-back calls don't share a time-based
    /// seed. The result runs from minvaule to maxvaule - 1.
    /// </summary>
    public static int randbit(int minvaule, int maxvaule)
    {
        System.Random rd = new System.Random(Guid.NewGuid().GetHashCode());
        int R = rd.Next(minvaule, maxvaule);

        return R;
    }
}
