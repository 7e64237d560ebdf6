/*
 * Creates the store screen's ShoppingUIController in Awake. Selecting a merchandise ID first
 * updates that controller, then looks the item up in the MerchandiseDAO and raises
 * OnSelectMerchandise with it.
 */
using System;
using UnityEngine;

/// <summary>
/// 商店畫面: 商品列表, 篩選, 商品明細與購物車
/// </summary>
public class ShoppingUI : MonoBehaviour
{
	public UIGrid MerchandiseUIGrid;
	public UIScrollView MerchandiseScrollView;
	public AutoTapList tap;
	public ShoppingCartUI shoppingCartUI;
	public Texture pickLogoTexture;
	public Texture pickMerchandiseTexture;

	public event Action<Merchandise> OnSelectMerchandise;

	public ShoppingUIController ShoppingUIController { get; private set; }

	void Awake()
	{
		ShoppingUIController = new ShoppingUIController(this);
	}

	public void OnSelectMerchandiseEvent(int merchandiseID)
	{
		ShoppingUIController.SetCurrentMerchandiseUIController(merchandiseID);
		MerchandiseDAO dao = DAOFactory.GetDAO(DAOType.Merchandise) as MerchandiseDAO;
		Merchandise merchandise = dao.FindMerchandise(merchandiseID);
		// An ID the DAO does not know still changes the controller's current merchandise, but no
		// event is raised.
		if (merchandise != null && OnSelectMerchandise != null)
		{
			OnSelectMerchandise(merchandise);
		}
	}
}
