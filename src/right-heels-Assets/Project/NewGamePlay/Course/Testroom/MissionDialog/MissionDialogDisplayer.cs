/*
 * Mission board view with title and content labels and a tween; its controller, made in Awake,
 * switches the board each time the board is clicked.
 */
using UnityEngine;

/// <summary>
/// 造型任務看板: 標題、內容; 點選收起或展開
/// </summary>
public class MissionDialogDisplayer : MonoBehaviour
{
    public UILabel Title;

    public UILabel Content;

    public TweenPosition Tween;

    public MissionDialogController MissionController;

    void Awake()
    {
        this.MissionController = new MissionDialogController(this);
    }

    public void SetTitle(string title)
    {
        this.Title.text = title;
    }

    public void SetContent(string content)
    {
        this.Content.text = content;
    }

    void OnClick()
    {
        this.MissionController.SwitchBoard();
    }
}
