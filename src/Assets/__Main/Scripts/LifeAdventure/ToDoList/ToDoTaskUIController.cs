/*
 * Forwards a task row's reward click to a new RequestDailyRewardService built with the row's
 * panel, requesting the reward for the row's achievement_id.
 */
using UnityEngine;

public class ToDoTaskUIController  {

    private ToDoTaskUI ToDoTaskUI;

    public ToDoTaskUIController(ToDoTaskUI ui) {
        this.ToDoTaskUI = ui;
    }

    /// <summary>
    /// Gets the rewards event.
    /// </summary>
    public void GetRewardsEvent() {
        RequestDailyRewardService service = new RequestDailyRewardService(this.ToDoTaskUI.toDoListPanel);
        service.GetToDoListReward(this.ToDoTaskUI.data.achievement_id);
    }
}
