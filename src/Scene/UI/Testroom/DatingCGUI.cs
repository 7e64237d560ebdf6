/*
 * One dating CG entry: Init keeps the CG ID and items and lists their names; a click marks each
 * item checked, opens the large-CG prefab with that data and registers a return strategy that
 * destroys it.
 */
using UnityEngine;
using System.Linq;

/// <summary>
/// 約會 CG 相簿的一張: 擁有的 CG 或碎片; 點選開啟大圖並記為已看過
/// </summary>
public class DatingCGUI : MonoBehaviour
{
	public UILabel nameLabel;

	private int cgID;
	private Item[] items;

	public void Init(int cgID, Item[] items)
	{
		this.cgID = cgID;
		this.items = items;
		// Items named A and B show "A、B".
		nameLabel.text = string.Join("、", items.Select(e => e.name).ToArray());
	}

	void OnClick()
	{
		if (items.Length == 0)
			return;

		CheckedDAO checkedDAO = DAOFactory.GetDAO(DAOType.Checked) as CheckedDAO;
		foreach (Item item in items)
			checkedDAO.CheckDatingCG(item.itemID);

		GameObject obj = Instantiate(Resources.Load(GlobalResourcesPath.UIPrefab + "DatingLargeCGUI")) as GameObject;
		DatingLargeCGUI largeCG = obj.GetComponent<DatingLargeCGUI>();
		largeCG.controller.SetCGData(cgID, items);
		largeCG.controller.Display();
		ReturnStacker.AddReturnStrategy(new DestroySelfRStrategy(obj));
	}
}
