/*
 * Sets a floating label's text and starts it floating, passing the alpha flag straight through.
 */
using UnityEngine;

public class FloatingLabelController
{
    public FloatingLabelUI floatLabel;

    public FloatingLabelController (FloatingLabelUI floatLabelUI)
    {
        floatLabel = floatLabelUI;
    }

    public void StartFloat (string text, bool alpha = false)
    {
        floatLabel.SetText (text);
        floatLabel.StartFloating (alpha);
    }
}
