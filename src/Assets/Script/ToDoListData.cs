/// <summary>
/// Defines one achievement: its ID, type, action, title, max and points; ToString prints every
/// field, one per line, starting with the ID.
/// </summary>
public class ToDoListData
{
	public int achievement_id;

	public ToDoListType type;

    public ToDoListActionType action;

    public string title;

	public int max;

	public int points;

	public ToDoListData()
	{
	}

	public override string ToString()
	{
		string result = "ToDoListData:" + this.achievement_id + "\n";
		result += "ToDoListType:" + this.type + "\n";
		result += "action:" + this.action + "\n";
		result += "title:" + this.title + "\n";
		result += "max:" + this.max + "\n";
		result += "points:" + this.points + "\n";
		return result;
	}
}
