/*
 * Supplies fixed WardrobeStyle descriptions for the test room, apparel shop, hair shop and vogue
 * screens, each with its own style ID, type and path string. The constructor and LoadData do
 * nothing, so these methods can be called without loading anything first.
 */
using UnityEngine;
public class WardrobeStyleDAO : IDAO{

    public WardrobeStyleDAO() {
    
    }

    public void LoadData() {
    
    }

    public WardrobeStyle RequestPlayerTestroomStyle() {
        WardrobeStyle style = new WardrobeStyle();
        // Every request builds a new object, so a caller can change it without affecting later
        // requests.
        style.styleID = 0;
        style.type = WardrobeStyleType.Testroom;
        style.path = "Testroom";
        return style;
    }

    public WardrobeStyle RequestApparelShopStyle() {
        return new WardrobeStyle
        { 
                    styleID = 1,
                    type = WardrobeStyleType.ApparelShop,
                    path = "Apparel01"
				};
    }

    public WardrobeStyle RequestHairShopStyle() {
        return new WardrobeStyle
        { 
                    styleID = 2,
                    type = WardrobeStyleType.HairShop,
                    path = "Hair01"
				};
    }

    public WardrobeStyle RequestVogueStyle() {
        return new WardrobeStyle
        {
            styleID = 3,
            type = WardrobeStyleType.Vogue,
            path = "Vogue"
        };
    }
}
