/// <summary>
/// Pairs a phone ID with a character ID and icon path; ToString omits PhoneID.
/// </summary>
public class PhoneData
{
	public int PhoneID;

	public int CharacterID;

	public string PhoneIcon;
	
	public PhoneData()
	{

	}

	public override string ToString()
	{
		string result = "PhoneData: \n";
		result += "CharacterID: " + this.CharacterID + "\n";
		result += "PhoneIcon: " + this.PhoneIcon + "\n";
		return result;
	}
}
