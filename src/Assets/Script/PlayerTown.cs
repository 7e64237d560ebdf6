/// <summary>
/// Places a building with a level into a town slot under its own ID; ToString prints all four
/// fields, one per line.
/// </summary>
public class PlayerTown
{
	public int PlayerTownID;

	public int BuildingID;

	public int Level;

	public int Slot;

	public PlayerTown()
	{
		
	}

	public override string ToString()
	{
		string result = "PlayerTown Data: \n";
		result += "PlayerTownID: " + this.PlayerTownID + "\n";
		result += "BuildingID: " + this.BuildingID + "\n";
		result += "Level: " + this.Level + "\n";
		result += "Slot: " + this.Slot + "\n";
		return result;
	}
}
