/*
 * Controls the mission board. SetOutfitMission enables the displayer and fills in its title and
 * content, and SwitchBoard toggles the board's slide tween.
 */
using UnityEngine;

public class MissionDialogController
{
    private MissionDialogDisplayer MissionDispalyer;

    public MissionDialogController(MissionDialogDisplayer displayer)
    {
        this.MissionDispalyer = displayer;
    }

    ~MissionDialogController()
    {
        this.MissionDispalyer = null;
    }

    public void SetOutfitMission(string missionTitle, string missionContent)
    {
        this.MissionDispalyer.enabled = true;
        this.MissionDispalyer.SetTitle(missionTitle);
        this.MissionDispalyer.SetContent(missionContent);
        MissionDispalyer.Content.gameObject.SetActive(true);
    }

    public void SwitchBoard()
    {
        Vector3 nowPos = MissionDispalyer.Tween.transform.localPosition;
        TweenPosition pos = MissionDispalyer.Tween;
        float fromDistance = Mathf.Abs(pos.from.y - nowPos.y);
        float toDistance = Mathf.Abs(pos.to.y - nowPos.y);

        // The tween plays toward whichever end is farther away on the y axis. At y 40 with from 0
        // and to 100, to is 60 away and from is 40, so it plays forward.
        if (toDistance > fromDistance)
        {
            MissionDispalyer.Tween.PlayForward();
        }
        else
        {
            MissionDispalyer.Tween.PlayReverse();
        }
    }
}
