/*
 * Filter button for the shopping UI: a click asks the shopping UI's controller to filter the
 * merchandise list by this button's filterMode.
 */
using UnityEngine;

public class MerchandiseFilterUI : MonoBehaviour
{
    public ShoppingUI shoppingUI;
    public MerchandiseFilterMode filterMode;

    private void OnDestroy()
    {
        shoppingUI = null;
    }
    void Awake()
    {
        if (shoppingUI == null)
            shoppingUI = NGUITools.FindInParents<ShoppingUI>(gameObject);
    }
    // Call on yourself
    public void OnFilterClick()
    {
        shoppingUI.ShoppingUIController.FilterMechandiseList(filterMode);
    }
}
