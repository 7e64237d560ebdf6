/*
 * Handles a choice among a list of selections. Select sends the chosen selection to the server.
 * When the server answers, it reloads the player's main data and then calls onFinished with that
 * selection, either at once or after a reward settlement animation. The selected field carries the
 * choice from Select into that later callback. GetSelectionColor maps a selection's heart value to
 * a color taken from a SelectionColorSetting object in the scene.
 */
using UnityEngine;
using Assets.Script.DataAccess;
using System.Collections.Generic;
using System;
using System.Linq;

public class SelectionStrategy : ISelectionStrategy
{
    List<SelectionData> selections;
    Action<SelectionData> onFinished;
    SelectionData selected;
    UIRoot uiRoot;

    public SelectionStrategy(UIRoot uiRoot, List<SelectionData> selections, Action<SelectionData> onFinished)
    {
        this.selections = selections;
        this.onFinished = onFinished;
        this.uiRoot = uiRoot;
    }

    public void Select(int selectionIndex)
    {
        try
        {
            SelectionData data = selections.ElementAt(selectionIndex);
            // Stored before the request because OnResponseReward runs later and reads the choice
            // from this field, not from a parameter.
            selected = data;
            var api = new PL.Network.DiarySelectionScoreAPI(new PL.Network.DiarySelectionScoreAPI.Send {
                player_id = UserRecordInfo.player.Playerid,
                deviceUID = UserRecordInfo.DeviceUID,
                chapter_id = data.chapterID,
                selection_id = data.selectionID,
            });
            api.onSuccess = (PL.Network.DiarySelectionScoreAPI.Response response) =>
            {
                var missionReward = new SelectionMissionReward()
                {
                    score = response.score,
                    rewards = response.rewards
                };

                var dao = DAOFactory.GetProxyDAO(ProxyDAOType.PlayerData) as PlayerDataDAO;
                // The reward is handled only after main player data has been reloaded; the loaded
                // data passed to the callback is not used.
                dao.RequestMainData(d => OnResponseReward(missionReward));
            };

            PL.Network.APINetworkService.RequestProcedual(api, true, PL.Network.RetryType.Add);
        }
        catch (ArgumentOutOfRangeException ex)
        {
            // An out-of-range index sends no request and ends the selection with null.
            onFinished(null);
        }
    }

    void OnResponseReward(SelectionMissionReward responseData)
    {
        var chapterRecordDAO = DAOFactory.GetProxyDAO(ProxyDAOType.ChapterRecord) as ChapterRecordDAO;
        // If there is no record for the chapter, the settlement animation is skipped.
        if (!chapterRecordDAO.IsHasChapterRecord(this.selected.chapterID))
        {
            onFinished(selected);
            return;
        }

        // onFinished is deferred until the settlement service invokes this callback.
        var service = new SelectionMissionSettlementService(responseData, uiRoot, () => {
            onFinished(selected);
        });

        service.LoadRewardAnimation();
    }

    public Color GetSelectionColor(int index)
    {
        var colorSetting = GameObject.FindObjectOfType<SelectionColorSetting>();
        // When no setting object exists, every index gets black, even an out-of-range one, because
        // the list is never read.
        if(colorSetting == null) {
            return Color.black;
        }
        var selectionColor = Color.black;
        // Unlike Select, an out-of-range index throws here.
        var data = selections.ElementAt(index);
        var heart = data.heart;
        switch (heart) {
            case 0:
                selectionColor = colorSetting.scoreColor0;
                break;
            case 1:
                selectionColor = colorSetting.scoreColor1;
                break;
            case 2:
                selectionColor = colorSetting.scoreColor2;
                break;
            case 3:
                selectionColor = colorSetting.scoreColor3;
                break;
            // Heart values outside 0 to 3, such as -1 or 5, fall back to the heart-0 color.
            default:
                selectionColor = colorSetting.scoreColor0;
                break;

        }

        return selectionColor;
    }
}
