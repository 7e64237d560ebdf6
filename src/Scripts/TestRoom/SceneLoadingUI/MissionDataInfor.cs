/// <summary>
/// 任務資訊: 約會任務的對象角色
/// </summary>
public static class MissionDataInfor
{
    public static int DatingMission_CharacterID;
}
