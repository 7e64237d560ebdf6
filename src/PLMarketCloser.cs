/*
 * Button handler that closes the market window through VirtualMarketDisplayer's static
 * CloseWindow.
 */
using UnityEngine;
using Soomla.Store;

public class PLMarketCloser : MonoBehaviour {


public void OnCloseClickEvent()
	{
		VirtualMarketDisplayer.CloseWindow();
	}
	
}
