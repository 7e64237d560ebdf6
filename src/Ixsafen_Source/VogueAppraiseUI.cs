/*
 * Appraisal screen. Awake creates the controller, and Start refreshes the UI and then starts
 * appraising contestants from Round1.
 */
using UnityEngine;

public class VogueAppraiseUI : MonoBehaviour
{
    public VogueAppraiseUIController VogueAppraiseUIController;
    public UILabel Title;

    void Awake()
    {
        VogueAppraiseUIController = new VogueAppraiseUIController(this);
    }

    // Use this for initialization
    void Start()
    {
        VogueAppraiseUIController.RefreshUI();
        VogueAppraiseUIController.StartAppraiseContestants(AppraiseState.Round1);
    }

    //設置標題
    public void SetTitle(string title)
    {
        Title.text = title;
    }
}
