/*
 * Tags a filter button with the OutfitBoxFilterType it selects.
 */
using UnityEngine;

public class FilterTypeUI : MonoBehaviour {

    public OutfitBoxFilterType filterType;

}
