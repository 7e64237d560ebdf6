/*
 * Asks the player to confirm deleting one outfit box. It uses the BaseDialog prefab in its
 * two-button layout, with message pattern 156 as the content. The right button sends the delete
 * request for the box's OutfitBoxID. The request's callback shows a result dialog when the server
 * reports success, and it closes this dialog in either case. The left button only closes the
 * dialog.
 */
using UnityEngine;

public class DeleteOutfitBoxRequestDialogFactory : AbstractDialogFactory
{
	private OutfitBox outfitBoxData;
	private StaticMessagePatternDAO messageDAO;
	private BaseDialog Dialog;
	private System.Action onDeleteSuccess;
	public string dialogPrefabName = "BaseDialog";
	
	public DeleteOutfitBoxRequestDialogFactory(OutfitBox outfitBoxData, System.Action onDeleteSuccess)
		:base()
	{
		this.outfitBoxData = outfitBoxData;
		this.onDeleteSuccess = onDeleteSuccess;
		messageDAO = DAOFactory.GetDAO(DAOType.MessagePattern) as StaticMessagePatternDAO;
	}
	
	~DeleteOutfitBoxRequestDialogFactory()
	{
		Dialog = null;
		outfitBoxData = null;
		onDeleteSuccess = null;
	}
	
	public override void LoadPrefab ()
	{
		GameObject dialogObj = 
			Object.Instantiate(Resources.Load(GlobalResourcesPath.DialogPrefab + dialogPrefabName)) as GameObject;
		Dialog = dialogObj.GetComponent<BaseDialog>();
		
		// The prefab carries both button layouts. Hiding the one-button root and showing the
		// two-button root exposes the cancel and confirm buttons that RegisterEvent wires.
		Dialog.oneButtonRoot.SetActive(false);
		Dialog.twoButtonRoot.SetActive(true);
	}
	
	public override void SetStrategy ()
	{
		string content = messageDAO.FindMessagePattern(156);
		AddStrategy(new SetString(Dialog.contentText, content));
	}
	
	public override void RegisterEvent ()
	{
		Dialog.onLeftClick += OnCancelButtonClick;
		Dialog.onRightClick += OnCheckButtonClick;
	}
	
	private void OnCheckButtonClick(BaseDialog obj)
	{
		RequestOutfitBoxService deleteRequestService = new RequestOutfitBoxService();
		deleteRequestService.DeleteRequestServer(outfitBoxData.OutfitBoxID, (success)=>{
			if(success){
				OnDeleteSuccessEvent();
			}
			CloseDialog();
		});
	}
	
	private void OnCancelButtonClick(BaseDialog obj)
	{
		CloseDialog();
	}
	
	private void CloseDialog()
	{
		IDialogEventStategy eventHandler = new DestroyEvent(Dialog.gameObject);
		eventHandler.EventTrigger();
	}
	
	/// <summary>
	/// Message pattern 158 becomes the title. onDeleteSuccess is not called here; it is wrapped in
	/// the handler passed to BaseDialogFactory.
	/// </summary>
	private void OnDeleteSuccessEvent()
	{
		string tileText = messageDAO.FindMessagePattern(158);
		string contentText = messageDAO.FindMessagePattern(159);
		System.Action onFinishHandler = () => {
			onDeleteSuccess();
		};
		
		BaseDialogFactory dialogFactory = new BaseDialogFactory(tileText, string.Empty, onFinishHandler);
		dialogFactory.CreateDialog();
	}
}
