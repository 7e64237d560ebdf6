/*
 * Shows a rank number, activates itself in ShowUp and, on NGUI's OnClick message, passes itself to
 * the completion callback so the caller can dismiss it.
 */
using System;
using UnityEngine;

/// <summary>
/// 排行榜名次提升的提示: 顯示名次, 點選後結束
/// </summary>
public class LeaderBoardHintDialogUI : MonoBehaviour
{
    public UILabel rankLabel;

    private Action<LeaderBoardHintDialogUI> onComplete;

    public void SetRank(int rank)
    {
        rankLabel.text = rank.ToString();
    }

    public void ShowUp(Action<LeaderBoardHintDialogUI> onComplete)
    {
        this.onComplete = onComplete;
        gameObject.SetActive(true);
    }

    void OnClick()
    {
        // Clicks before ShowUp do nothing, since onComplete is still null.
        if (onComplete != null)
        {
            onComplete(this);
        }
    }
}
