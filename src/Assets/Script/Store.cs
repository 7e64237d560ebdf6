/// <summary>
/// Describes one store: its ID, the building it belongs to, name, floor, icon and background
/// strings, and an enable flag kept as a string rather than a bool. ToString prints every field,
/// one per line.
/// </summary>
public class Store
{
	public int storeID;

    public int buildingID;

    public string storeName;

    public int storeFloor;

    public string storeIcon;

    public string storeBg;

    public string enable;
	
	public Store()
	{
	}
	
	public override string ToString()
	{
		string result = "Store: \n";
		result += "StoreID: " + this.storeID + "\n";
		result += "buildingID: " + this.buildingID + "\n";
		result += "storeName: " + this.storeName + "\n";
        result += "storeFloor: " + this.storeFloor + "\n";
        result += "storeIcon: " + this.storeIcon + "\n";
        result += "storeBg: " + this.storeBg + "\n";
        result += "enable: " + this.enable + "\n";
        return result;
	}
}
