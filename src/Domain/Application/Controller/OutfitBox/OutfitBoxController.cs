/*
 * Rebuilds the outfit box display for the type stored in the static OutfitBoxType. SetComponent
 * must supply the root, the empty-state objects, the drag hint and the camera before Refresh runs.
 * Refresh first destroys every existing displayer, hides both empty messages and reactivates the
 * camera's UI root. It then builds either the player's own boxes or the social boxes from the DAO.
 * Finally it shows the matching empty message when the list is empty.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace Assets.Script.Application.Controller.OutfitBox
{
	/// <summary>
	/// Creates OutfitBox Controller.
	/// </summary>
	public class OutfitBoxController {
		/// <summary> The OutfitBox DAO. </summary>
		private OutfitBoxDAO OutfitBoxDAO;

		/// <summary>
		/// OutfitBox Root.
		/// </summary>
		private GameObject OutfitBoxRoot;

		private GameObject DragHintObj;

		private GameObject MyOutfitBoxIsEmpty;

		private GameObject SocialOutfitBoxEmpty;

		private UIDraggableCamera ViewCamera;

		/// <summary>
		/// Static, so every instance shares it. Callers set it before Refresh to choose which list
		/// to build.
		/// </summary>
		public static OutfitBoxType OutfitBoxType;

		/// <summary>
		/// Initializes a new instance of the <see cref="Assets.Script.Application.Controller.OutfitBox.OutfitBoxController"/> class.
		/// </summary>
		/// <param name="dao">OutfitBoxDAO</param>
		public OutfitBoxController (OutfitBoxDAO dao)
		{
			this.OutfitBoxDAO = dao;
		}

		~OutfitBoxController ()
		{
			this.OutfitBoxDAO = null;

			this.OutfitBoxRoot = null;

			this.MyOutfitBoxIsEmpty = null;

			this.SocialOutfitBoxEmpty = null;

			this.ViewCamera = null;
		}

		/// <summary>
		/// myfavorite is the empty message for the player's own boxes, and otherscollection is the
		/// empty message for social boxes.
		/// </summary>
		public void SetComponent(GameObject root,GameObject myfavorite, GameObject otherscollection,
		                       GameObject dragHint,UIDraggableCamera camera)
		{
			this.OutfitBoxRoot = root;

			this.DragHintObj = dragHint;

			this.MyOutfitBoxIsEmpty = myfavorite;

			this.SocialOutfitBoxEmpty = otherscollection;

			this.ViewCamera = camera;
		}

		/// <summary>
		/// For OutsitBox Refresh all
		/// </summary>
		public void Refresh()
		{
			// Old displayers are removed before new ones are created. Object.Destroy is deferred,
			// though, so the old objects still exist until after the current update.
			Destroy();

			CreateOutfit ();
		}
		
		/// <summary>
		/// Refresh (Create) OutfitBox.
		/// </summary>
		private void CreateOutfit()
		{
			switch (OutfitBoxController.OutfitBoxType) {
			case OutfitBoxType.MyOutfitBoxType :
				CreateMyFavorite();
				break;

			case OutfitBoxType.SocialOutfitBoxType :
				CreateOthersCollection();
				break;

			// The trace type and any other value build nothing and leave the root without boxes.
			case OutfitBoxType.TraceOutfitBoxType:
				return;

			default:
				return;
			}
		}

		/// <summary>
		/// Destroy the exist OutfitBox Gameobject.
		/// </summary>
		private void Destroy()
		{
			OutfitBoxDisplayer[] displayers = OutfitBoxRoot.GetComponentsInChildren<OutfitBoxDisplayer>();

			if(displayers.Length > 0)
			{
				for(int i = 0 ; i < displayers.Length ; i ++)
				{
					UnityEngine.Object.Destroy(displayers[i].gameObject);
				}
			}

			// Both empty messages are hidden here, and SetEmptyObjectActive shows at most one
			// again later.
			MyOutfitBoxIsEmpty.SetActive(false);

			SocialOutfitBoxEmpty.SetActive(false);

			UIRoot uiRoot = NGUITools.FindInParents<UIRoot>(this.ViewCamera.gameObject);
			
			// The UI root is reactivated because an earlier empty list may have deactivated it.
			uiRoot.gameObject.SetActive(true);
		}
	
		/// <summary>
		/// Create My Outfit Box
		/// </summary>
		private void CreateMyFavorite()
		{
			List<global::OutfitBox> outfitBoxList = OutfitBoxDAO.FindMyOutfitBoxList();

			CreateMyOutfitBoxService create = new CreateMyOutfitBoxService(this.OutfitBoxRoot,this.ViewCamera);
			
			// One displayer is created per box in the list.
			List<OutfitBoxDisplayer> displayers = create.CreateItem(outfitBoxList.Count);

			SetOutfitBoxImageController controller = new SetOutfitBoxImageController(displayers);
			
			controller.DisplayImage(outfitBoxList,350f,new SquarAlignService());

			//檢查myoufitBox空不空
			SetEmptyObjectActive(MyOutfitBoxIsEmpty, DragHintObj, outfitBoxList.Count);
		}

		/// <summary>
		/// Create Others Outfit Box
		/// </summary>
		private void CreateOthersCollection()
		{	
            List<global::OutfitBox> outfitBoxList = OutfitBoxDAO.FindSocialOutfitBoxList();

			CreateSocialOutfitBoxService create = new CreateSocialOutfitBoxService(this.OutfitBoxRoot,this.ViewCamera);

			List<OutfitBoxDisplayer> displayers = create.CreateItem(outfitBoxList.Count);
			
			SetOutfitBoxImageController controller = new SetOutfitBoxImageController(displayers);

			// Only the social path passes the box list to the load-image controller before the
			// images are displayed.
			controller.SetLoadImageControllerData(outfitBoxList);

			controller.DisplayImage(outfitBoxList,300f,new SquarAlignService());

			//檢查otheroufitBox空不空
			SetEmptyObjectActive(SocialOutfitBoxEmpty, DragHintObj, outfitBoxList.Count);
		}

		private void SetEmptyObjectActive(GameObject target,GameObject hint,int num)
		{
			// With a count of 0, the empty message is shown, the drag hint is hidden and the
			// camera's UI root is deactivated. With a count of 1 or more, only the hint is shown.
			if (num < 1) 
			{
				target.SetActive(true);

				hint.SetActive(false);

				UIRoot uiRoot = NGUITools.FindInParents<UIRoot>(this.ViewCamera.gameObject);

				uiRoot.gameObject.SetActive(false);

			} 
			else
			{
				hint.SetActive(true);
			}
		}
	}
}
