/*
 * Clothing type menu. The controller builds the icons in Start and redraws through UpdataVisual
 * whenever the owned-clothes DAO notifies, from Awake until OnDestroy.
 */
using UnityEngine;

/// <summary>
/// 試衣間的服裝類型選單: 每種類型一個圖示, 衣櫃放在 Parant 下
/// </summary>
public class TestroomMainTypeSelectionUI : MonoBehaviour, IObservVisual
{
	public GameObject Selections;

	public UIGrid SelectionsRoot;

	public Transform Parant;

	private TestroomMainTypeSelectionUIController controller;

	private HavingClothDAO havingClothDAO;

	void Awake()
	{
		controller = new TestroomMainTypeSelectionUIController(this);
		// Registered in Awake, so notifications sent before Start also reach the controller.
		havingClothDAO = DAOFactory.GetProxyDAO(ProxyDAOType.HavingCloth) as HavingClothDAO;
		havingClothDAO.RegistObserver(this);
	}

	void Start()
	{
		controller.SelectionIconProduce();
	}

	void OnDestroy()
	{
		havingClothDAO.RemoveRegister(this);
	}

	public void UpdataVisual()
	{
		controller.UpdataVisual();
	}
}
