/*
 * Vogue ranking screen that owns a VogueRankListUIController created in Awake. Start has that
 * controller refresh the UI, and these setters format the title, the player's rank, name and
 * points, and the days left into labels. The back button is passed on to the controller.
 */
using UnityEngine;

public class VogueRankListUI : MonoBehaviour
{
    public VogueRankListUIController VogueRankListUIController;
    public UILabel Title;
    public UILabel PlayerRank;
    public UILabel PlayerName;
    public UILabel PlayerIntegration;
    public UILabel Days;
    public UIGrid UIGrid;
    void Awake()
    {
        // Created in Awake so RefreshUI in Start finds it ready.
        VogueRankListUIController = new VogueRankListUIController(this);
    }
    // Use this for initialization
    void Start()
    {
        VogueRankListUIController.RefreshUI();
    }

    //設置標題
    public void SetTitle(string title)
    {
        Title.text = title;
    }

    //設置排名
    public void SetPlayerRank(int rank)
    {
        // Numbers are written as plain ToString text, so rank 12 shows "12".
        PlayerRank.text = rank.ToString();
    }

    //設置名稱
    public void SetPlayerName(string name)
    {
        PlayerName.text = name;
    }

    //設置積分
    public void SetPlayerIntergation(int number)
    {
        PlayerIntegration.text = number.ToString();
    }

    //設置活動天數
    public void SetDays(int day)
    {
        // Wraps the count in a fixed sentence; for example, day 3 gives "還有3天，趕快參加！".
        Days.text = "還有" + day.ToString() + "天，趕快參加！";
    }

    //設置返回按鈕事件
    public void OnClickBack()
    {
        // Back handling is left to the controller.
        VogueRankListUIController.BackEvent();
    }

}
