/*
 * Sets the testroom background from the player's current theme at start. theme_now selects a
 * Theme, and its testroomBGID gives the asset bundle name passed to the UI.
 */
using UnityEngine;

public class TestroomBackgroundUIContronller : MonoBehaviour
{
    public TestroomBackgroundUI testroomBackgroundUI;

    // Use this for initialization 
    void Start()
    {
        // RefreshUI can be called again after the theme changes.
        this.RefreshUI();
    }

    public void RefreshUI()
    {
        this.testroomBackgroundUI.SetBackground(this.FindTestroomBGName());
    }

    private string FindTestroomBGName()
    {
        ThemeDAO themeDAO = DAOFactory.GetDAO(DAOType.Theme) as ThemeDAO;
        BackgroundDAO backgroundDAO = DAOFactory.GetDAO(DAOType.Background) as BackgroundDAO;
        PlayerDataDAO dateDAO = DAOFactory.GetProxyDAO(ProxyDAOType.PlayerData) as PlayerDataDAO;

        Theme theme = themeDAO.FindTheme(dateDAO.PlayerData.theme_now);

        return backgroundDAO.FindAssetBundleName(theme.testroomBGID);
    }
}
