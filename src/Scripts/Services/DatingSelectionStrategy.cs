using System;
using System.Linq;
using System.Collections.Generic;
using Assets.Script.DataAccess.DataStruct;
using Assets.Script.DataAccess;
using UnityEngine;

/// <summary>
/// Handles a choice in a dating dialogue. Select stores the chosen entry; an entry whose Answer is
/// true resumes the text dialog at the next sentence, and any other entry is handed to onFinished.
/// The private helpers resume the dialog after a reward and jump to the passage listed for the
/// reward's appraisal in DatingAppraisalReactionDAO.
/// </summary>
public class DatingSelectionStrategy : ISelectionStrategy
{
    private TalkContentController TalkContentController;
    private ITextDialogController textDialogController;
    private List<DatingSelection> SelectionList;
    private DatingSelection Selected;
    private Action<DatingSelection> onFinished;

    public DatingSelectionStrategy(TalkContentController talkContentController, List<DatingSelection> selections, Action<DatingSelection> onFinished)
    {
        this.TalkContentController = talkContentController;
        this.textDialogController = talkContentController.TextDialogController;
        this.SelectionList = selections;
        this.onFinished = onFinished;
    }
    ~DatingSelectionStrategy()
    {
        this.TalkContentController = null;
        this.textDialogController = null;
        this.SelectionList = null;
        this.onFinished = null;
    }

    /// <summary>
    /// 設定對話框內容
    /// </summary>
    /// <param name="selectionIndex"></param>
    public void Select(int selectionIndex)
    {
        // ElementAt throws for an index outside the list.
        var select = SelectionList.ElementAt(selectionIndex);
        Selected = select;

        if (Selected.Answer)  //判定的選項
        {
            textDialogController.Resume();
            textDialogController.NextSentance();
        }
        else
        {
            onFinished(Selected);
        }
    }

    /// <summary>
    /// 判斷是否為判定選項一的顏色
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public Color GetSelectionColor(int index)
    {
        // Requires a SelectionColorSetting in the scene; the first one found supplies scoreColor0.
        var color = UnityEngine.Object.FindObjectOfType<SelectionColorSetting>();
        return color.scoreColor0;
    }

    #region - Private Methods -
    /// <summary>
    /// With no reward the dialog simply advances. Otherwise it jumps to the reaction passage,
    /// advances instead when JumpTo returns false, and then forces playback.
    /// </summary>
    private void JumptoNextSentance(DatingMissionReward reward)
    {
        this.textDialogController.Resume();

        if (reward == null)
        {
            textDialogController.NextSentance();
            return;
        }
        //反應：好感度  抓出跳段言語
        int Index = FindJumptoIndex(reward);

        if (!this.TalkContentController.JumpTo(Index))   //play
        {
            //跳段言語
            textDialogController.NextSentance();
        }
        textDialogController.ForcePlay();
    }

    /// <summary>
    /// 找出跳段段落
    /// </summary>
    /// <param name="reward"></param>
    private int FindJumptoIndex(DatingMissionReward reward)
    {
        DatingAppraisalReactionDAO DAO = DAOFactory.GetDAO(DAOType.DatingAppraisalReaction) as DatingAppraisalReactionDAO;
        List<DatingAppraisalReaction> Reaction = DAO.FindDatingAppraisalReactionsByDatingID(Selected.DatingID);
        // Matches the reward's appraisal among the reactions for the selected dating ID. With no
        // match the first reaction's Jumpto is used, so that list must not be empty, and Selected
        // must already be set by Select.
        DatingAppraisalReaction index = Reaction.Find(e => e.Appraisal.Equals(reward.appraisal));

        if (index == null)
        {
            return Reaction[0].Jumpto;
        }
        return index.Jumpto;
    }
    #endregion
}
