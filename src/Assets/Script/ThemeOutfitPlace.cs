/// <summary>
/// Ties an outfit place to a town building and a mission, with a name and an opening level;
/// ToString prints all fields under a BuildingOutfitPlace header.
/// </summary>
public class ThemeOutfitPlace
{
	public int OutfitPlaceID;

	public int TownBuildingID;

	public int MissionID;

	public string Name;

	public int OpenLevel;

	public ThemeOutfitPlace ()
	{
		
	}

	public override string ToString()
	{
		string result = "BuildingOutfitPlace Data: \n";
		result += "OutfitPlaceID: " + this.OutfitPlaceID + "\n";
		result += "TownBuildingID: " + this.TownBuildingID + "\n";
		result += "MissionID: " + this.MissionID + "\n";
		result += "Name: " + this.Name + "\n";
		result += "OpenLevel: " + this.OpenLevel + "\n";
		return result;
	}
}
