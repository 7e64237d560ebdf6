using UnityEngine;

/// <summary>
/// 首頁的來電: 約會對象 (Phone 表的四位) 打電話給玩家
/// </summary>
public class DatingCalls : MonoBehaviour
{
    public void CallPhone()
    {
        PhoneService service = new PhoneService(delegate () { });
        service.CallPhone(Random.Range(1, 5));
    }
}
