/*
 * Holds a list of community outfit box UIs; GetFilteredResult returns the same list object that
 * was passed to the constructor.
 */
using System.Collections.Generic;

public class OutfitBoxFilterService
{
    private List<CommunityOutfitBoxUI> list;

    public OutfitBoxFilterService(List<CommunityOutfitBoxUI> list,OutfitBoxFilterType type)
    {
        this.list = list;
    }

    public List<CommunityOutfitBoxUI> GetFilteredResult()
    {
        return list;
    }
}
