/*
 * Row view for one ranking entry: each setter writes one value into its NGUI label or sprite, with
 * rank and score converted to text, and SetIconActive toggles whether the sprite renders.
 */
using UnityEngine;

public class VogueRankUIController : MonoBehaviour {
    public UILabel Rank;
    public UILabel PlayerName;
    public UILabel Integration;
    public UISprite Icon;

    public void SetRank(int number) {
        Rank.text = number.ToString();
    }

    public void SetPlayerName(string name) {
        PlayerName.text = name;
    }

    public void SetIntergation(int number) {
        Integration.text = number.ToString();
    }

    public void SetIcon(string name) {
        Icon.spriteName = name;
    }

    public void SetIconActive(bool show) {
        Icon.enabled = show;
    }
}
