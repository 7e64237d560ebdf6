/*
 * Builds one selection icon per cloth main type and handles choosing among them.
 * SelectionIconProduce instantiates each icon under SelectionsRoot, wires its controller's click
 * to OnClick, tags its notifier with the main type, and then enables the root grid. OnClick keeps
 * a single current selection: it reverts the previous icon and moves the wardrobe out for the new
 * type. UpdataVisual clears that wardrobe and refreshes every icon's notifier.
 */
using System.Linq;
using UnityEngine;

public class TestroomMainTypeSelectionUIController
{
	private TestroomMainTypeSelectionUI SelectionUI;

	private MainTypeSelectionUIController CurrentSelection;

	public TestroomMainTypeSelectionUIController(TestroomMainTypeSelectionUI selectionUI) {
		this.SelectionUI = selectionUI;
		CurrentSelection = null;
	}

	~TestroomMainTypeSelectionUIController () {
		SelectionUI = null;
		CurrentSelection = null;
	}

	public void SelectionIconProduce() {
		var clothMainTypeDAO = DAOFactory.GetDAO(DAOType.ClothMainType) as ClothMainTypeDAO;
		var mainTypeList = clothMainTypeDAO.ClothMainTypeList();
		
		foreach (var mainType in mainTypeList)
		{
			var icon = Object.Instantiate(SelectionUI.Selections) as GameObject;
			SetUIControllerData(icon, mainType);

			var editNotifier = icon.GetComponent<NewClothMainTypeUnchecker>();
			editNotifier.MainType = mainType.MainTypeId;

			InitializeNGUITransform(icon.transform);
		}
		// Enabled after the loop, once every icon is parented to it.
		SelectionUI.SelectionsRoot.enabled = true;
	}

	private void SetUIControllerData(GameObject gobj, ClothMainType data)
	{
		var selectionUIController = gobj.GetComponent<MainTypeSelectionUIController>();
		selectionUIController.ClothMainTypeID = data.MainTypeId;
		selectionUIController.SetIcon(data.SpriteName);
		selectionUIController.OnClickEvent = OnClick;
	}

	private void InitializeNGUITransform(Transform target)
	{
		target.parent = SelectionUI.SelectionsRoot.transform;
		target.localPosition = Vector3.zero;
		target.localScale = Vector3.one;
	}

	private void OnClick(MainTypeSelectionUIController controller) {
		// Clicking the icon that is already selected does nothing, so no loading view or wardrobe
		// load starts.
		if (CurrentSelection == controller)
		{
			return;
		}

		if (CurrentSelection != null)
		{
			CurrentSelection.RevertIcon();
		}

		CurrentSelection = controller;

		LoadingView.Enable(true, true);
		var loader = new WardrobeUILoaderService(SelectionUI.Parant, CurrentSelection.ClothMainTypeID);
		loader.MoveOutWardrobe();
	}

	private void NotifyChecker()
	{

		var startUnchecker = SelectionUI.SelectionsRoot.GetComponentsInChildren<NewClothMainTypeUnchecker>().ToList();

		foreach (var t in startUnchecker)
		{
			t.UpdateNotifier();
		}
	}

	public void UpdataVisual()
	{
		// Before any icon is clicked there is no type whose wardrobe needs clearing, so only the
		// notifiers refresh.
		if (CurrentSelection!=null)
		{
			var loader = new WardrobeUILoaderService(SelectionUI.Parant, CurrentSelection.ClothMainTypeID);
			loader.ClearWardrobe();	
		}

		NotifyChecker();
	}
		

}
