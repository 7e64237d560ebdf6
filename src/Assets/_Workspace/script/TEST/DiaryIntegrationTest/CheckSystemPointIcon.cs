/*
 * On start, counts the UISprites under TicketRoot whose tint is exactly white and stores that
 * count in TicketNumber.
 */
using UnityEngine;

public class CheckSystemPointIcon : MonoBehaviour {

	public GameObject TicketRoot;
	public int TicketNumber;

	// Use this for initialization
	void Start () {
        int count = 0;
        foreach (UISprite sprite in TicketRoot.GetComponentsInChildren<UISprite>()) {
            // The comparison is exact, so a sprite tinted even slightly off white is not counted.
            if (sprite.color == Color.white)
                count += 1;
        }
        TicketNumber = count;
	}
}
