/*
 * Shows the player's name, coins, currency, icon and class badge from the player data proxy, and
 * opens the theme browser or the image uploader on request. Awake fetches the proxy, Start
 * registers as an observer and draws once, and OnDestroy unregisters.
 */
using UnityEngine;

public class PlayerInforUIController : MonoBehaviour, IObservVisual {

    PlayerDataDAO playerDAO;
    private HomePageUIController homePageUIController;

    public PlayerInforUI playerInforUI;
    public GameObject themeBrowserObj;
    public GameObject playerImageUploaderObj;
   

	void Awake () {

        homePageUIController = GameObject.FindObjectOfType<HomePageUIController>();
        // The uploader stays hidden until OnClickChangePlayerImage shows it.
        playerImageUploaderObj.SetActive(false);
        playerDAO = DAOFactory.GetProxyDAO(ProxyDAOType.PlayerData) as PlayerDataDAO;
	}
	
	void Start () {
        playerDAO.RegistObserver(this);
        RefreshUI();
	}

    void OnDestroy()
    {
        playerDAO.RemoveRegister(this);
    }

    public void OnClickChangePlayerImage()
    {
        playerImageUploaderObj.SetActive(true);
    }

    public void OnClickChangeTheme()
    {
        GameObject GobjThemeBrowser = Instantiate(themeBrowserObj) as GameObject;
        ThemeBrowserController themeBrowsController = GobjThemeBrowser.GetComponent<ThemeBrowserController>();
        SetThemeBrowserTransform(GobjThemeBrowser);
        themeBrowsController.Init(this);
       
    }

    public void RefreshUI()
    {
        PlayerData playerData = playerDAO.PlayerData;
        string playerName = playerData.PlayerName;
        playerInforUI.SetPlayerName(playerName);
        playerInforUI.SetPlayerCoin(playerData.GameCoins);
        playerInforUI.SetPlayereCurrency(playerData.eCurrency);
        playerInforUI.SetPlayerImage(playerData.IconPath);
        // The badge flag is a threshold on Like: 499 gives false, while 500 and above give true.
        playerInforUI.SetClassImage(playerData.Like >= 500);
    }

    private void SetThemeBrowserTransform(GameObject target)
    {
        // Assigning transform.parent keeps the world position and scale. The local position and
        // scale are reset afterwards so the browser sits at this object's origin at unit size.
        target.transform.parent = this.gameObject.transform;
        target.transform.localPosition = Vector3.zero;
        target.transform.localScale = new Vector3(1, 1, 1);
    }

    public void UpdataVisual()
    {
    }
}
