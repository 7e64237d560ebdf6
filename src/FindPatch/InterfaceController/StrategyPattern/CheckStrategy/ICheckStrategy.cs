/// <summary>
/// One strategy step that acts on an AssetBundleCheckVersion passed in.
/// </summary>
public interface ICheckStrategy
{
	void ExcutStrategy(AssetBundleCheckVersion assetBundleChecker);
}
