/// <summary>
/// 場景切換資訊: 讀取頁之後要載入的場景
/// </summary>
public static class SceneInfo
{
    public static string LoadNextScene = string.Empty;
}
