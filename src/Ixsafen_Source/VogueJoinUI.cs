/*
 * Vogue join screen that forwards button clicks to a VogueJoinUIController created in Awake. Start
 * asks that controller to show the display, and the controller fills the title and background
 * image through the setters.
 */
using UnityEngine;

public class VogueJoinUI : MonoBehaviour
{
    public VogueJoinUIController VogueJoinUIController;
    public UITexture Image;
    public UILabel Title;
    void Awake()
    {
        // Built before Start so the Start call below always has a controller.
        VogueJoinUIController = new VogueJoinUIController(this);
    }

    // Use this for initialization
    void Start()
    {
        VogueJoinUIController.ShowDisplayer();
    }

    //設置背景圖
    public void SetImage(string name)
    {
        // The texture is assigned only when the loader invokes this callback with the loaded
        // bundle, using its RunwayIcon.
        System.Action <AssetBundleTool > downloader = (AssetBundleTool assets) =>
        {
            Image.mainTexture = assets.RunwayIcon;
        };

        AssetBundleService.Load(name, downloader, true, null);
    }

    //設置標題
    public void SetTitle(string title)
    {
        Title.text = title;
    }
    public void ClickBackEvent()
    {
        // Both click handlers only forward to the controller, so button logic lives there.
        VogueJoinUIController.BackEvent();
    }

    public void ClickJoinEvent()
    {
        VogueJoinUIController.JoinEvent();
    }

}
