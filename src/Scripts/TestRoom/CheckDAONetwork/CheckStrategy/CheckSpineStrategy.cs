/// <summary>
/// The strategy for checking asset bundles names about Spine.
/// </summary>
public class CheckSpineStrategy : ICheckStrategy
{
    /// <summary>
    /// Add "snow" asset bundle name to <see cref="AssetBundleCheckVersion"/>.
    /// </summary>
    /// <param name="assetBundleChecker"><see cref="AssetBundleCheckVersion"/></param>
    public void ExcutStrategy(AssetBundleCheckVersion assetBundleChecker)
    {
        assetBundleChecker.AddAssetBundleName("snow");
    }
}
