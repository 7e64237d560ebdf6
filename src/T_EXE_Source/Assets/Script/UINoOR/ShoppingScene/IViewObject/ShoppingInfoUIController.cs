/*
 * MonoBehaviour that shows the player's coin and eCurrency balances. It gets the player-data proxy
 * DAO in Awake, registers as an observer in Start and unregisters in OnDestroy. UpdataVisual
 * redraws the balances. Both purchase buttons open the virtual market only if it is closed and
 * push a return step that closes it.
 */
using UnityEngine;

public class ShoppingInfoUIController : MonoBehaviour , IObservVisual{
	
    private PlayerDataDAO playerDAO;
    public ShoppingInfoUI shoppingInfoUI;


    private void Awake()
    {
        // Awake runs before Start, so the DAO is ready when Start registers with it.
        playerDAO = DAOFactory.GetProxyDAO(ProxyDAOType.PlayerData) as PlayerDataDAO;
    }

    private void Start()
    {
        playerDAO.RegistObserver(this);
        RefreshUI();
    }

    private void OnDestroy()
    {
        playerDAO.RemoveRegister(this);
    }
	
	public void OnPuchaseCointEvent() {
		if(!VirtualMarketDisplayer.IsOpen()) {
			VirtualMarketDisplayer.OpenWindow();
            // The pushed return step closes the market window, so going back undoes the opening.
            ReturnStacker.AddReturnStrategy(new DestroySelfRStrategy(null, () => {
                VirtualMarketDisplayer.CloseWindow();
            }));
		}
    }

    public void OnPuchaseBankEvent()
    {
        if (!VirtualMarketDisplayer.IsOpen())
        {
            VirtualMarketDisplayer.OpenWindow();
            ReturnStacker.AddReturnStrategy(new DestroySelfRStrategy(null, () =>
            {
                VirtualMarketDisplayer.CloseWindow();
            }));
        }
    }

    public void RefreshUI()
    {
        shoppingInfoUI.SetCoin(playerDAO.GameCoins);
        shoppingInfoUI.SetBank(playerDAO.eCurrency);
    }

    public void UpdataVisual()
    {
        RefreshUI();
    }
	
}
