/// <summary>
/// Describes a wardrobe style by ID, style type and path; ToString starts with a blank line, then
/// prints all three fields.
/// </summary>
public class WardrobeStyle
{
    public int styleID;
    public WardrobeStyleType type;
    public string path;

    public WardrobeStyle()
    {
    }

    public override string ToString()
    {
        string result = "\n";
        result += "StyleID: " + this.styleID + "\n";
        result += "StyleType: " + this.type + "\n";
        result += "StylePath: " + this.path + "\n";
        return result;
    }
}
