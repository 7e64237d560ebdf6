/*
 * Sets the text of one assigned UILabel.
 */
using UnityEngine;

public class TextLabelUI : MonoBehaviour
{
    public UILabel textLabel;

    public void SetText(string text)
    {
        textLabel.text = text;
    }
}
