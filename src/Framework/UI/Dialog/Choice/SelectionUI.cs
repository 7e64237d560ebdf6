/*
 * One choice button in the selector. SelectorUI sets Index when it builds the button, and SetColor
 * changes the UIButton's default tint. RequireComponent ensures UIButton and UIEventListener are
 * both present.
 */
using UnityEngine;

[RequireComponent(typeof(UIButton), typeof(UIEventListener))]
public class SelectionUI : MonoBehaviour {

	public int Index;
    public UILabel ButtonLabel;

    void Awake()
    {
        // Only logs a warning; Awake carries on without the label.
        if (ButtonLabel == null)
            Debug.LogWarning("Property not setted.");
    }
    public void SetColor(Color color)
    {
        GetComponent<UIButton>().defaultColor = color;
    } 
}
