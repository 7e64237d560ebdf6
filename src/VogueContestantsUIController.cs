/*
 * Runs one appraisal round between contestants. SetContestantControllerData pairs each data entry
 * with a contestant UI controller and wires that controller's callbacks back here. On the first
 * pick, PlayAnimation records the winner, locks both contestants and starts the winner's effect
 * chain, which in turn starts the loser's. ClickEvent later reverses the models and fades both
 * result icons. When a contestant reports completion, the winner and loser data go to
 * AppraiseOnFinish and the whole UI object is destroyed.
 */
using Assets.Script.DataAccess.DataStruct;
using System;
using System.Collections.Generic;
using UnityEngine;

public class VogueContestantsUIController {
    private VogueContestantsUI VogueContestantsUI;

    private ContestantUIController WinnerController;
    private System.Action EffectFadeOut;
    /// <summary>
    /// Set on the first pick so that later NotifyVogue calls from either contestant are ignored.
    /// </summary>
    private bool AppariseState;

    public System.Action<Contestants, Contestants> AppraiseOnFinish;

    public VogueContestantsUIController(VogueContestantsUI displayer) {
        this.VogueContestantsUI = displayer;
    }

    public List<Contestants> ContestantsDataList { get; set; }

	~VogueContestantsUIController() {
        this.VogueContestantsUI = null;
        this.WinnerController = null;
        this.EffectFadeOut = null;
	}

    public void SetContestantControllerData() {
        string checkError = string.Empty;

        List<ContestantUIController> ControllerList = new List<ContestantUIController>();
        foreach (ContestantUI contestantUI in this.VogueContestantsUI.ContestantUIList) {
            ControllerList.Add(contestantUI.ContestantUIController);
        }

        // Entries are matched by index, so the UI must hold at least as many contestant entries as
        // ContestantsDataList.
        for (int i = 0; i < ContestantsDataList.Count; i++) {
            checkError = checkError + ContestantsDataList[i].PlayerID + ", ";
            ControllerList[i].ContestantData = this.ContestantsDataList[i];
            ControllerList[i].AppariseComplete = new System.Action<Contestants>(AppariseComplete);
            ControllerList[i].NotifyVogue = new System.Action<ContestantUIController>(this.PlayAnimation);
        }
    }

    public void ClickEvent() {
        this.WinnerController.HasAppariseComplete = true;

        foreach (ContestantUI element in this.VogueContestantsUI.ContestantUIList) {
            element.ContestantUIController.PlayModelAnimationReverse();
        }

        this.VogueContestantsUI.SetMaskColliderActive(false);

        if (EffectFadeOut != null) {
            EffectFadeOut();
        }
    }

    private void PlayAnimation(ContestantUIController winController) {
        if (!AppariseState) {
            ContestantUIController loseController = null;
            this.WinnerController = winController;
            // The loser is the last list entry that is not the winner; with exactly two
            // contestants that is simply the other one.
            foreach (ContestantUI contestant in this.VogueContestantsUI.ContestantUIList) {
                if (winController != contestant.ContestantUIController) {
                    loseController = contestant.ContestantUIController;
                }
            }
            winController.DisableCollider();
            loseController.DisableCollider();
            // The mask collider stays on from the pick until ClickEvent turns it off.
            this.VogueContestantsUI.SetMaskColliderActive(true);
            PlayVogueEffect(winController.VogueEffectUIController, loseController.VogueEffectUIController);

            AppariseState = true;
        }
    }

    private void PlayVogueEffect(VogueEffectUIController winController, VogueEffectUIController loseController) {

        // Forcing the loser into the Loser state makes its sequence show the loser icon, and that
        // sequence only starts when the winner's chain calls LoserAnimation.
        loseController.EffectState = (int)VogueEffectState.Loser;
        winController.LoserAnimation = loseController.PlayEffectProduce;
        winController.PlayEffectProduce();

        // Both fade-outs are chained onto one multicast delegate that ClickEvent invokes once.
        this.EffectFadeOut += winController.FadeOutResultIcon;
        this.EffectFadeOut += loseController.FadeOutResultIcon;
    }

    private void AppariseComplete(Contestants contestant) {
        Contestants winner = contestant;
        Contestants loser = new Contestants();
        // Same last-other-entry rule as PlayAnimation; if no other entry exists, loser stays a new
        // empty Contestants.
        foreach (Contestants contestantData in ContestantsDataList) {
            if (contestantData.PlayerID != contestant.PlayerID) {
                loser = contestantData;
            }
        }

        if (AppraiseOnFinish != null) {
            AppraiseOnFinish(winner, loser);
        }

        MonoBehaviour.Destroy(this.VogueContestantsUI.gameObject);
    }
}
