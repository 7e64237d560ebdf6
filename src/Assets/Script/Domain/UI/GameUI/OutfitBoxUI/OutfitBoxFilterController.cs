/*
 * Sends the chosen filter option to the filter UI: it shows the option's object name and reports
 * the option's filter type.
 */
using UnityEngine;

public class OutfitBoxFilterController
{
    public OuftiBoxFilterUI filterUI;

    public OutfitBoxFilterController(OuftiBoxFilterUI filterUI)
    {
        this.filterUI = filterUI;
    }

    public void SelectFilter(FilterTypeUI typeUI)
    {
        filterUI.SetFilterName(typeUI.name);
        
        filterUI.FilterChanged(typeUI.filterType);
    }
}
