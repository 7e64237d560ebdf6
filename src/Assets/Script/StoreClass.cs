/// <summary>
/// Names one store class, keyed by its own ID and linked to a store by storeID; ToString prints all
/// three fields with no header.
/// </summary>
public class StoreClass
{
	public int storeClassID;

    public int storeID;

    public string storeClassName;

	public StoreClass()
	{
	}

	public override string ToString ()
	{
		string result = string.Empty;
		result += "storeClassID:" + this.storeClassID + "\n";
		result += "storeID:" + this.storeID + "\n";
		result += "storeClassName:" + this.storeClassName + "\n";
		return result;
	}
}
