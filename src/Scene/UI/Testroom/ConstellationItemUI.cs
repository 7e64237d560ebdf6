/*
 * One constellation entry that sets its name label and button sprite, and shows or hides its
 * outline and name separately.
 */
using UnityEngine;

public class ConstellationItemUI : MonoBehaviour
{

    public UISprite constellationOutLine;
    public UILabel constellationName;
    public UIButton constellationButton;
    public void SetConstellationName(string name)
    {
        constellationName.text = name;
    }

    public void SetConstellationButton(string spritename)
    {
        constellationButton.normalSprite = spritename;
    }
    public void EnableOutLine(bool enable)
    {
        constellationOutLine.enabled = enable;
    }
    public void EnableName(bool enable)
    {
        constellationName.enabled = enable;
    }
}
