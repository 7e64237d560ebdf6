/// <summary>
/// Ties an item and amount to an achievement; ToString omits reward_id and runs item and amount
/// together.
/// </summary>
public class ToDoListRewardsData
{
	public int reward_id;

	public int achievement_id;

	public int item_id;

	public int amount;

	public ToDoListRewardsData()
	{
	}

	public override string ToString()
	{
		string result = "ToDoListRewardsData:" + this.achievement_id + "\n";
		result += "itemid:" + this.item_id;
		result += "amount:" + this.amount;
		return result;
	}
}
