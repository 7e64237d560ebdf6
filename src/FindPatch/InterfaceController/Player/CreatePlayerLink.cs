//創建人物的回應狀態 (request_create_player 的 createstate)
public static class CreatePlayerLink
{
	public const int CreatePlayerLinkSuccess = 1;
	public const int PlayIconNull = 2;
	public const int ConstellationNull = 3;
}
