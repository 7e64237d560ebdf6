using UnityEngine;

/// <summary>
/// 待辦任務項目: 標題, 進度 (count/max), 獎勵; 領取按鈕, 已領取標記
/// </summary>
public class ToDoTaskUI : MonoBehaviour
{
    public UILabel labelTitle;
    public UILabel labelCount;
    public UILabel labelReward;
    public GameObject gobjClaim;
    public GameObject gobjClaimed;

    [System.NonSerialized]
    public ToDoListPanelUI toDoListPanel;
    [System.NonSerialized]
    public ToDoListData data;

    private ToDoTaskUIController controller;

    void Awake()
    {
        controller = new ToDoTaskUIController(this);
    }

    /// <summary>
    /// 顯示任務, 回傳是否已完成
    /// </summary>
    public bool Init(ToDoListData data, AchievementRecordData record, ToDoListRewardsData reward)
    {
        this.data = data;
        labelTitle.text = data.title;
        labelReward.text = reward != null ? reward.amount.ToString() : string.Empty;
        UpdateStetus(record);
        // Complete means a record exists with count at least max, whether or not it has been
        // claimed.
        return record != null && record.count >= data.max;
    }

    public void UpdateStetus(AchievementRecordData record)
    {
        int count = record != null ? record.count : 0;
        bool isReceive = record != null && record.IsReceive;
        // A missing record shows zero progress, e.g. "0/10", and the claim button.
        labelCount.text = count + "/" + data.max;
        gobjClaim.SetActive(!isReceive);
        gobjClaimed.SetActive(isReceive);
    }

    public void OnClickClaim()
    {
        if (toDoListPanel.IsGetRewarding)
        {
            return;
        }
        // The flag is set before GetRewardsEvent, so taps on any row of the panel return early
        // until it is cleared elsewhere.
        toDoListPanel.IsGetRewarding = true;
        controller.GetRewardsEvent();
    }
}
