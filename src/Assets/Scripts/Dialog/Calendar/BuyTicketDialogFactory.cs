/*
 * Lets the player pick one of three ticket bundles and hands the choice to
 * BuyTicketCheckDialogFactory. The constructor looks up each merchandise ID and stores its qty in
 * mNumberList at the same index, so the two lists stay parallel. SetStrategy reads indices 0, 1
 * and 2 of both lists for the x1, x5 and x10 slots, so the ID list needs at least three entries.
 */
using UnityEngine;
using System.Collections.Generic;

public class BuyTicketDialogFactory : AbstractDialogFactory
{
	private string titleText;
	private List<int> merchandiseList;
	private List<int> mNumberList;
	private BuyTicketDialog dialog;
	private string dialogName = "BuyTicketDialog";
	
	public BuyTicketDialogFactory(string title, List<int> mIDList)
		:base()
	{
		titleText = title;
		merchandiseList = mIDList;
		
		MerchandiseDAO dao = DAOFactory.GetDAO(DAOType.Merchandise) as MerchandiseDAO;
		mNumberList = new List<int>();
		foreach(int merchandiseID in mIDList)
		{
			mNumberList.Add(dao.FindMerchandise(merchandiseID).qty);
		}
	}
	
	public override void LoadPrefab ()
	{
		string path = GlobalResourcesPath.DialogPrefab + dialogName;
		GameObject tDialog = Object.Instantiate(Resources.Load(path)) as GameObject;
		dialog = tDialog.GetComponent<BuyTicketDialog>();
	}
	
	public override void SetStrategy()
	{
		AddStrategy(new SetString(dialog.titleLabel, titleText));
		AddStrategy(new SetItemSprite(dialog.itemIconx1, merchandiseList[0]));
		AddStrategy(new SetItemSprite(dialog.itemIconx5, merchandiseList[1]));
		AddStrategy(new SetItemSprite(dialog.itemIconx10, merchandiseList[2]));
		AddStrategy(new SetString(dialog.itemCountx1, "x" + mNumberList[0]));
		AddStrategy(new SetString(dialog.itemCountx5, "x" + mNumberList[1]));
		AddStrategy(new SetString(dialog.itemCountx10, "x" + mNumberList[2]));
	}
	
	public override void RegisterEvent ()
	{
		dialog.rightButtonEvent += RightButtonEvent;
		dialog.leftButtonEvent += LeftButtonEvent;
	}
	
	/// <summary>
	/// Nothing happens until a slot is selected. The selected object is matched against the three
	/// icons to take the ID and qty at index 0, 1 or 2. If it matches none of them, both values
	/// stay 0 and the check dialog is still opened with them. This dialog is destroyed only after
	/// the check dialog has been created.
	/// </summary>
	private void RightButtonEvent(BuyTicketDialog dialog)
	{
		if(dialog.onSelect != null){
			int selectMerchandiseID = 0; int selectMerchandiseNumber = 0;
			if(dialog.onSelect.gameObject == dialog.itemIconx1.gameObject){
				selectMerchandiseID = merchandiseList[0];
				selectMerchandiseNumber = mNumberList[0];
			}else if(dialog.onSelect.gameObject == dialog.itemIconx5.gameObject){
				selectMerchandiseID = merchandiseList[1];
				selectMerchandiseNumber = mNumberList[1];
			}else if(dialog.onSelect.gameObject == dialog.itemIconx10.gameObject){
				selectMerchandiseID = merchandiseList[2];
				selectMerchandiseNumber = mNumberList[2];
			}
			BuyTicketCheckDialogFactory dialogHandler = new BuyTicketCheckDialogFactory(selectMerchandiseID, selectMerchandiseNumber, titleText);
			dialogHandler.CreateDialog();
			Object.Destroy(dialog.gameObject);
		}
	}
	
	private void LeftButtonEvent(BuyTicketDialog dialog)
	{
		Object.Destroy(dialog.gameObject);
	}
}
