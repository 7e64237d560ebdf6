/*
 * Asks the player to confirm the dictionary code they typed. The dialog shows the title, content,
 * tip and formatted code text, while the raw code is kept separately for the request. Enter sends
 * that code to RequestExcuteDictionary with RequestComplete as the callback and destroys the
 * dialog at once. Close only destroys it.
 */
using UnityEngine;

/// <summary>
/// 產生回應字典輸入的確認Dialog
/// </summary>
public class DictionaryHintDialogFactory : AbstractDialogFactory
{
	private string titleText;
	private string contentText;
	private string tipText;
	private string codeText;
	private string dictionaryCode;
	private DictionaryHintDialog Dialog;
	private string DialogName = "DictionaryHintDialog";
	
	public DictionaryHintDialogFactory(string title, string content, string tip, string codeString, string code):base()
	{
		titleText = title;
		contentText = content;
		tipText = tip;
		codeText = codeString;
		dictionaryCode = code;
	}
	
	~DictionaryHintDialogFactory()
	{
		Dialog = null;
	}
	
	public override void LoadPrefab ()
	{
		string path = GlobalResourcesPath.DialogPrefab + DialogName;
		GameObject tDialog = Object.Instantiate(Resources.Load(path)) as GameObject;
		Dialog = tDialog.GetComponent<DictionaryHintDialog>(); 
	}
	
	public override void SetStrategy ()
	{
		AddStrategy(new SetString(Dialog.titleText, titleText));
		AddStrategy(new SetString(Dialog.contentText, contentText));
		AddStrategy(new SetString(Dialog.tipText, tipText));
		AddStrategy(new SetString(Dialog.codeText, codeText));
	}
	
	public override void RegisterEvent ()
	{
		Dialog.onClickClose += OnLeftButton;
		Dialog.onClickEnter += OnRightButton;
	}
	
	private void OnLeftButton(DictionaryHintDialog dialog)
	{
		Object.Destroy(Dialog.gameObject);
	}
	
	private void OnRightButton(DictionaryHintDialog dialog)
	{
		RequestSettingService Service = new RequestSettingService();
		Service.RequestExcuteDictionary(dictionaryCode, RequestComplete);
		// Destroying the dialog here does not affect RequestComplete, which reads neither this
		// dialog nor its fields.
		Object.Destroy(Dialog.gameObject);
	}
	
	/// <summary>
	/// Each outcome builds a base dialog from its own pair of message patterns: 148/149 on success
	/// and 165/166 on failure. On success, that dialog's handler clears all user records and then
	/// loads the Login scene. On failure, its handler reopens the input dialog with patterns 153
	/// and 154 so the player can try again.
	/// </summary>
	private void RequestComplete(bool success)
	{
		StaticMessagePatternDAO dao = DAOFactory.GetDAO(DAOType.MessagePattern) as StaticMessagePatternDAO;
		if(success){
			string Title = dao.FindMessagePattern(148);
			string Text = dao.FindMessagePattern(149);
			BaseDialogFactory Handler = new BaseDialogFactory(
			        Title, Text,
			        () => {
						ClearUserRecordService.ClearAll(() => {Application.LoadLevel("Login");});
					});
			Handler.CreateDialog();
		}else{
			string Title = dao.FindMessagePattern(165);
			string Text = dao.FindMessagePattern(166);
			BaseDialogFactory Handler = new BaseDialogFactory(
			        Title, Text,
			        () => {
						string title = dao.FindMessagePattern(153);
						string buttonError = dao.FindMessagePattern(154);
						
						DictionaryInputDialogFactory dialogHandler = new DictionaryInputDialogFactory(title, buttonError);
						dialogHandler.CreateDialog();
					});
			Handler.CreateDialog();
		}
	}
}
