/// <summary>
/// The strategy for checking asset bundle names about Background.
/// </summary>
public class CheckBackgroundStrategy : ICheckStrategy
{
    /// <summary>
    /// For each theme the player owns, both the player background and the test-room background are
    /// resolved to bundle names and registered through the static AssetBundleCheckVersion.AddName,
    /// not through the passed checker.
    /// </summary>
    public void ExcutStrategy(AssetBundleCheckVersion assetBundleChecker)
    {
        ThemeService themeService = new ThemeService();
        BackgroundDAO backgroundDao = (BackgroundDAO)DAOFactory.GetDAO(DAOType.Background);

        foreach (Theme theme in themeService.FindHavingThemeData())
        {
            string playerBg = backgroundDao.FindAssetBundleName(theme.playerBGID);
            string testroomBg = backgroundDao.FindAssetBundleName(theme.testroomBGID);
            // Only a name equal to the empty string is skipped.
            if (playerBg != string.Empty && playerBg != string.Empty)
            {
                AssetBundleCheckVersion.AddName(playerBg);
            }
            if (testroomBg != string.Empty && testroomBg != string.Empty)
            {
                AssetBundleCheckVersion.AddName(testroomBg);
            }
        }
    }
}
