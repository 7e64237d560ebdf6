/*
 * Shows the dictionary guide with a title, a content text and a detail text. Create requests a
 * dictionary code through RequestSettingService. The request's callback opens a
 * DictionaryCodeDialogFactory, titled with message pattern 155 and showing the returned data, and
 * then destroys this guide. Cancel destroys the guide without sending a request.
 */
using UnityEngine;

/// <summary>
/// Dictionary guide dialog factory.
/// 產生字典引導Dialog
/// </summary>
public class DictionaryGuideDialogFactory : AbstractDialogFactory
{
	private string titleText;
	private string contentText;
	private string contentDetailText;
	private DictionaryGuideDialog Dialog;
	private string DialogName = "DictionaryGuideDialog";
	
	public DictionaryGuideDialogFactory(string title, string content, string contentDetail) : base()
	{
		titleText = title;
		contentText = content;
		contentDetailText = contentDetail;
	}
	
	~DictionaryGuideDialogFactory()
	{
		Dialog = null;
	}
	
	public override void LoadPrefab ()
	{
		string path = GlobalResourcesPath.DialogPrefab + DialogName;
		GameObject tDialog = Object.Instantiate(Resources.Load(path)) as GameObject;
		Dialog = tDialog.GetComponent<DictionaryGuideDialog>(); 
	}
	
	public override void SetStrategy ()
	{
		AddStrategy(new SetString(Dialog.titleText, titleText));
		AddStrategy(new SetString(Dialog.contentText, contentText));
		AddStrategy(new SetString(Dialog.contentDetailText, contentDetailText));
	}
	
	public override void RegisterEvent ()
	{
		Dialog.OnCreateClick += OnCreateClick;
		Dialog.OnCancelClick += OnCancelClick;
	}
	
	private void OnCancelClick(DictionaryGuideDialog obj)
	{
		Object.Destroy(Dialog.gameObject);
	}
	
	/// <summary>
	/// The guide is destroyed only inside the callback. It therefore stays open while the request
	/// is outstanding, and it remains open if the callback is never invoked.
	/// </summary>
	private void OnCreateClick(DictionaryGuideDialog obj)
	{
		RequestSettingService requestService = new RequestSettingService();
		requestService.ReuqestDictionaryCode((data) => {
			//產生回應Dialog
			StaticMessagePatternDAO dao = DAOFactory.GetDAO(DAOType.MessagePattern) as StaticMessagePatternDAO;
			string title = dao.FindMessagePattern(155);
			DictionaryCodeDialogFactory dialogHandler = new DictionaryCodeDialogFactory(
			            title,
			            data);
			dialogHandler.CreateDialog();
			Object.Destroy(Dialog.gameObject);
		});
	}
}
