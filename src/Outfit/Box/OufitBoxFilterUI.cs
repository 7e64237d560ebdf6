/*
 * Filter dropdown for the outfit box. A click toggles the dialog, and choosing an option passes it
 * to the controller and closes the dialog. FilterChanged records the type and runs OnFilterChanged
 * only when it has a target.
 */
using UnityEngine;

public class OuftiBoxFilterUI : MonoBehaviour {

    public UILabel filterName;

    public GameObject filterDialog;

    private OutfitBoxFilterController controller;

    public EventDelegate OnFilterChanged;

    public OutfitBoxFilterType currentType;

    private void Awake()
    {
        controller = new OutfitBoxFilterController(this);
    }

    public void OnClickEvent()
    {
        // Toggles the dialog: open closes it, closed opens it.
        filterDialog.gameObject.SetActive(!filterDialog.gameObject.activeSelf);
    }

    public void OnSelectFilterEvent(FilterTypeUI filterTypeUI)
    {
        controller.SelectFilter(filterTypeUI);
        filterDialog.gameObject.SetActive(false);
    }

    public void SetFilterName(string name)
    {
        filterName.text = name;
    }

    public void FilterChanged(OutfitBoxFilterType outfitBoxFilterType)
    {
        // The type is stored before the delegate runs, so handlers can read currentType.
        currentType = outfitBoxFilterType;
        if (OnFilterChanged.target != null)
            OnFilterChanged.Execute();
    }

}
