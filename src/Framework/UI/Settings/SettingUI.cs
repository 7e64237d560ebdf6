/*
 * Settings panel view whose only job here is to set its title label's text.
 */
using UnityEngine;

public class SettingUI : MonoBehaviour {

    public UILabel title;
    public void SetTitle(string text)
    {
        title.text = text;
    }
}
