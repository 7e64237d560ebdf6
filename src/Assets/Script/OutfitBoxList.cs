/*
 * Keeps two outfit box lists, the player's own and the social ones, both created empty. ToString
 * dumps the own list under a MyFavoriteData header, then the social list under
 * OthersCollectionData.
 */
using System.Collections.Generic;

public class OutfitBoxList
{
	public List<OutfitBox> MyOutfitBoxData;

	public List<OutfitBox> SocialOutfitBoxData;


    public OutfitBoxList()
    {
		MyOutfitBoxData = new List<OutfitBox>();
		SocialOutfitBoxData = new List<OutfitBox>();
    }

    public override string ToString()
    {
        string result = "MyFavoriteData: \n";
		
        foreach (OutfitBox outfitBox in this.MyOutfitBoxData)
        {
            result += outfitBox.ToString();
        }

        result += "OthersCollectionData: \n";
        foreach (OutfitBox outfitBox in this.SocialOutfitBoxData)
        {
            result += outfitBox.ToString();
        }

        return result;
    }

}
