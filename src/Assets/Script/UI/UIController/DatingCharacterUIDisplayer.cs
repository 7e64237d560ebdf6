/*
 * Dating name card component. It hands taps and the love-energy check to a
 * DatingCharacterUIController created in Awake, and opens the CG list or gift box services keyed
 * by CharacterID.
 */
using UnityEngine;

/// <summary>
/// 約會名片: 點選開始約會, 愛心能量滿時顯示對話泡泡; CG 與禮物盒按鈕
/// </summary>
public class DatingCharacterUIDisplayer : MonoBehaviour
{
    public int CharacterID;

    public bool Hack;

    public UISprite bubble;

    private DatingCharacterUIController controller;

    private void Awake ()
    {
        // The controller is made in Awake so it exists before Start calls CheckLoveEnergy.
        // CharacterID is copied once here, as an int and as a string.
        controller = new DatingCharacterUIController (this);
        controller.CharacterID = CharacterID;
        controller.Character_ID = CharacterID.ToString ();
    }

    private void Start ()
    {
        controller.CheckLoveEnergy ();
    }

    private void OnClick ()
    {
        controller.OnClick ();
    }

    public void OnClickCG ()
    {
        new DatingCGService (CharacterID).LoadCGListUI ();
    }

    public void OnClickGiftBox ()
    {
        // When the gift box request calls back, every DatingCGUnchecker under this object
        // refreshes its notifier.
        new DatingGiftBoxService (CharacterID).RequestDatingGiftBox (delegate {
            foreach (DatingCGUnchecker unchecker in GetComponentsInChildren<DatingCGUnchecker> ()) {
                unchecker.UpdateNotifier ();
            }
        });
    }
}
