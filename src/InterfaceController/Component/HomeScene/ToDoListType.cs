/// <summary>
/// To-do list groups with explicit codes: daily 1, life 2, active 3.
/// </summary>
public enum ToDoListType
{
	Daily = 1,
	Life = 2,
	Active = 3
}
