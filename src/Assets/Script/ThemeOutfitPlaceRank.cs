/// <summary>
/// Records, for one mission, a rank, the total player count and an appraisal value; ToString prints
/// all four fields, one per line.
/// </summary>
public class ThemeOutfitPlaceRank
{
	public int MissionID;

	public int Rank;

	public int TotalPlayer;

	public int Appraisal;

	public ThemeOutfitPlaceRank ()
	{
	}

	public override string ToString()
	{
		string result = "ThemeOutfitPlaceRank Data: \n";
		result += "MissionID: " + this.MissionID + "\n";
		result += "Rank: " + this.Rank + "\n";
		result += "TotalPlayer: " + this.TotalPlayer + "\n";
		result += "Appraisal: " + this.Appraisal + "\n";
		return result;
	}
}
