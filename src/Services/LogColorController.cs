/*
 * Holds speaker and text colors set in the inspector. On Start each is converted to a six-digit
 * hex string without alpha for NGUI color tags; for example, r 255, g 128, b 0 becomes FF8000.
 * Until Start runs the strings are empty.
 */
using UnityEngine;

public class LogColorController : MonoBehaviour {
    public Color32 Male;
    public Color32 Female;
    public Color32 Aside;
    public Color32 Guest;
    public Color32 Text;
    [HideInInspector]
    public string MaleRGB;
    [HideInInspector]
    public string FemaleRGB;
    [HideInInspector]
    public string AsideRGB;
    [HideInInspector]
    public string GuestRGB;
    [HideInInspector]
    public string TextRGB;
    void Start()
    {
        MaleRGB = Male.r.ToString("X2") + Male.g.ToString("X2") + Male.b.ToString("X2");
        FemaleRGB = Female.r.ToString("X2") + Female.g.ToString("X2") + Female.b.ToString("X2");
        AsideRGB = Aside.r.ToString("X2") + Aside.g.ToString("X2") + Aside.b.ToString("X2");
        GuestRGB = Guest.r.ToString("X2") + Guest.g.ToString("X2") + Guest.b.ToString("X2");
        TextRGB = Text.r.ToString("X2") + Text.g.ToString("X2") + Text.b.ToString("X2");
    }
}
