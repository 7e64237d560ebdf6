/// <summary>
/// AssetBundle 資源清單
/// </summary>
public class AssetBundleDAO : IDAO
{
    private AssetBundleJson assetList;

    public AssetBundleDAO()
    {
        assetList = new AssetBundleJson();
    }

    public void LoadData()
    {
        // Replaces the whole list with the asset table fetched under "assetbundle".
        assetList = DAOStaticService.Get<AssetBundleJson>("assetbundle");
    }

    /// <summary>
    /// 以名稱找資源, 沒有回傳null
    /// </summary>
    public AssetBundleData FindItem(string name)
    {
        // Exact, case-sensitive string match; returns the first entry with that name.
        return assetList.allData.Find(e => e.name == name);
    }
}
