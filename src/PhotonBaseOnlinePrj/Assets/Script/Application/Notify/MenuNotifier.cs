/*
 * Owns the menu's hint markers and the strategies that decide them: Awake registers the
 * strategies, Start runs each HintCheck once, and each strategy calls back into SetNotify to
 * toggle the marker for one menu entry.
 */
using System.Collections.Generic;
using UnityEngine;

public class MenuNotifier : MonoBehaviour
{
    public enum MenuType
    {
        Home,
        Testroom,
        DiaryPage,
        Story,
        City,
    }

    public MenuNotifyHintUI HomePageHint;
    public MenuNotifyHintUI TestRoomPageHint;
    public MenuNotifyHintUI DiaryPageHint;
    public MenuNotifyHintUI StoryPageHint;
    public MenuNotifyHintUI CityPageHint;

    private List<MenuNotifyStrategyBase> notifyStrategys;

    /// <summary>
    /// Built in Awake so the list exists before Start iterates it.
    /// </summary>
    private void Awake()
    {
        this.notifyStrategys = new List<MenuNotifyStrategyBase>();
        this.notifyStrategys.Add(new DatingNotifyStrategy(this));
    }

    /// <summary>
    /// Hints are checked once here; later changes need another HintCheck or a direct SetNotify
    /// call.
    /// </summary>
    private void Start()
    {
        foreach (var notifyStrategie in this.notifyStrategys)
        {
            notifyStrategie.HintCheck();
        }
    }

    public void SetNotify(MenuType type, bool enableHint)
    {
        switch (type)
        {
            case MenuType.Home :
                this.HomePageHint.EnableHint(enableHint);
                break;

            case MenuType.Testroom :
                this.TestRoomPageHint.EnableHint(enableHint);
                break;
            
            case MenuType.DiaryPage :
                this.DiaryPageHint.EnableHint(enableHint);
                break;

            case MenuType.Story :
                this.StoryPageHint.EnableHint(enableHint);
                break;

            case MenuType.City :
                this.CityPageHint.EnableHint(enableHint);
                break;

            // Any MenuType without a case is ignored.
            default:
                break;

        }
    }
}
