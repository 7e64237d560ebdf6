/// <summary>
/// Manager mode: normal operation or integration testing.
/// </summary>
public enum ManagerStatus
{
	Nomal,
	IntergrationTest
}
