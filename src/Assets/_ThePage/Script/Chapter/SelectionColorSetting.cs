/*
 * Component holding four colors, scoreColor0 through scoreColor3, set in the inspector.
 */
using UnityEngine;

public class SelectionColorSetting : MonoBehaviour {
    public Color scoreColor0;
    public Color scoreColor1;
    public Color scoreColor2;
    public Color scoreColor3;
}
