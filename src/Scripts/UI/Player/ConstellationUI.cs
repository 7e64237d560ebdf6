/*
 * Fills the constellation panel: a sprite plus color, charm and place labels, each set by its own
 * method.
 */
using UnityEngine;

public class ConstellationUI : MonoBehaviour {

    public UISprite constellationSprite;
    public UILabel constellationColor;
    public UILabel constellationCharm;
    public UILabel constellationPlace;

    public void SetConstellationSprite(string sprite)
    {
        constellationSprite.spriteName = sprite;
        // Resizes the sprite to the native size of the newly chosen sprite.
        constellationSprite.MakePixelPerfect();
    }
    public void SetConstellationColor(string text)
    {
        constellationColor.text = text; 
    }

    public void SetConstellationCharm(string text)
    {
        constellationCharm.text = text;
    }

    public void SetConsteallationPlace(string text)
    {
        constellationPlace.text = text;
    }




}
