/// <summary>
/// Describes a town building by ID, name, sprite path, building type and maximum level; ToString
/// prints all five fields, the path under the label SpriteName.
/// </summary>
public class TownBuilding
{
	public int TownBuildingID;

	public string Name;

	public string SpritePath;

	public TownBuildingType TownBuildingType;

	public int MaxLevel;

	public TownBuilding()
	{
		
	}

	public override string ToString()
	{
		string result = "TownBuilding Data: \n";
		result += "TownBuildingID: " + this.TownBuildingID + "\n";
		result += "Name: " + this.Name + "\n";
		result += "SpriteName: " + this.SpritePath + "\n";
		result += "TownBuildingType: " + this.TownBuildingType + "\n";
		result += "MaxLevel: " + this.MaxLevel + "\n";
		return result;
	}
}
