/*
 * Runs a story mission's settlement. Start sets the background from the player's current theme.
 * Play needs SetRewardData first; it shows the score board and then, only when rank_rise is set, a
 * leader board dialog before calling onFinished.
 */
using PL;
using UnityEngine;
using Assets.Script.DataAccess;
using System;

public class SettlementUIController : MonoBehaviour
{
    //獎勵物件
    private NormalMissionReward rewardData;
    //結算結束動作點
    private Action onFinished;

    public SettlementUI settlementUI;

    // Use this for initialization
    void Start()
    {
        RefreshUI();
    }

    //設定獎勵物件
    public void SetRewardData(NormalMissionReward outfitMissionReward)
    {
        this.rewardData = outfitMissionReward;
    }

    //播放
    public void Play(Action onFinished)
    {
        this.onFinished = onFinished;
        // appraisal is passed minus one, so 3 becomes 2. OnScoreBoardPresentationComplete
        // continues the sequence.
        StoryAnimationService.EnableScore(rewardData.score, rewardData.appraisal - 1, OnScoreBoardPresentationComplete, transform);

        // This runs after EnableScore has its values, so the bump from zero to one only affects
        // later readers of rank_amount.
        if (rewardData.rank_amount == 0)
            rewardData.rank_amount += 1;
    }

    //記分版動畫播放完
    private void OnScoreBoardPresentationComplete()
    {
        if (rewardData.rank_rise)
            PlayLeaderBoard();
        else if (onFinished != null)
            onFinished();
    }

    private void PlayLeaderBoard()
    {
        GameObject copyObj = Instantiate(Resources.Load(GlobalResourcesPath.DialogPrefab + "LeaderBoardDialog")) as GameObject;
        LeaderBoardHintDialogUI dialog = copyObj.GetComponent<LeaderBoardHintDialogUI>();
        dialog.SetRank(rewardData.ranking);
        dialog.ShowUp(OnLeaderBoardComplete);
    }

    //當升等結束後
    private void OnLeaderBoardComplete(LeaderBoardHintDialogUI dialogUI)
    {
        // Destroys the dialog that ShowUp passed back, then ends the settlement.
        Destroy(dialogUI.gameObject);

        if (onFinished != null)
            onFinished();
    }

    //重新更新UI
    private void RefreshUI()
    {
        // Chains three lookups: theme_now finds the Theme, and its playerBGID finds the background
        // asset bundle name given to settlementUI.
        PlayerDataDAO playerDataDAO = DAOFactory.GetProxyDAO(ProxyDAOType.PlayerData) as PlayerDataDAO;
        ThemeDAO themeDAO = DAOFactory.GetDAO(DAOType.Theme) as ThemeDAO;
        BackgroundDAO backgroundDAO = DAOFactory.GetDAO(DAOType.Background) as BackgroundDAO;

        PlayerData playerData = playerDataDAO.PlayerData;
        Theme currentTheme = themeDAO.FindTheme(playerData.theme_now);
        string backgroundAssetName = backgroundDAO.FindAssetBundleName(currentTheme.playerBGID);

        settlementUI.SetPlayerBackground(backgroundAssetName);
    }
}
