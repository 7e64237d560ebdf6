/*
 * Keeps the home page's background, coin and currency display in step with the player data proxy.
 * Awake fetches the proxy and asks the to-do service for a daily check, whose callback rings the
 * phone through calls. Start registers as an observer and draws once, UpdataVisual redraws on each
 * notification, and OnDestroy unregisters.
 */
using UnityEngine;

public class HomePageUIController : MonoBehaviour , IObservVisual {

    private PlayerDataDAO palyerDAO;
    public HomePageUI HomePageUI;
    public DatingCalls calls;

    // Use this for initialization
    void Awake()
    {
      
        // The proxy is fetched in Awake so it already exists when Start registers with it and
        // draws from it.
        palyerDAO = DAOFactory.GetProxyDAO(ProxyDAOType.PlayerData) as PlayerDataDAO;
        ToDoListService.CheckShowDaily(delegate () 
        {
            calls.CallPhone();
        });
    }

    void Start()
    {
        palyerDAO.RegistObserver(this);
       
        RefreshUI();
    }

    void OnDestroy()
    {
        palyerDAO.RemoveRegister(this);
        palyerDAO = null;
        HomePageUI = null;
    }

    public void RefreshUI()
    {
        HomePageUI.SetBackground(RefreshBackground());
        HomePageUI.SetPlayerCoin(palyerDAO.PlayerData.GameCoins);
        HomePageUI.SetPlayereCurrency(palyerDAO.PlayerData.eCurrency);
    }

    public void OnPuchaseCointEvent()
    {
        // The market opens only while it is closed, so repeated taps push just one return strategy
        // per opening.
        if(!VirtualMarketDisplayer.IsOpen())
        {
            VirtualMarketDisplayer.OpenWindow();
            // When the return stack unwinds this strategy, it closes the market window that was
            // opened just above.
            ReturnStacker.AddReturnStrategy(new DestroySelfRStrategy(null, ()=> {
            VirtualMarketDisplayer.CloseWindow();}));
        }
        
    }

    public void OnPuchaseBankEvent()
    {
        if (!VirtualMarketDisplayer.IsOpen())
        {
            VirtualMarketDisplayer.OpenWindow();
            ReturnStacker.AddReturnStrategy(new DestroySelfRStrategy(null, () => {
                VirtualMarketDisplayer.CloseWindow();
            }));

        }
        
    }

    public void UpdataVisual()
    {
        RefreshUI();
    }

    private string RefreshBackground()
    {
        // The background is found in three lookups. The player's theme_now selects a Theme, its
        // playerBGID selects a background, and that background's asset bundle name is returned to
        // SetBackground.
        ThemeDAO themeDAO = DAOFactory.GetDAO(DAOType.Theme) as ThemeDAO;
        BackgroundDAO backgroundDAO = DAOFactory.GetDAO(DAOType.Background) as BackgroundDAO;
        PlayerData playerData = palyerDAO.PlayerData;
        Theme theme = themeDAO.FindTheme(playerData.theme_now);
        string assetBundleName = backgroundDAO.FindAssetBundleName(theme.playerBGID);

        return assetBundleName;
    }
} 
