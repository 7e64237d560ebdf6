/*
 * Shows a dictionary code in a dialog with a title and content text. DictionaryGuideDialogFactory
 * creates it with the code returned by the server as the content. Cancel is the only wired button,
 * and it destroys the dialog.
 */
using UnityEngine;

/// <summary>
/// Dictionary code dialog factory.
/// 產生字典代碼Dialog---請求密碼完成OK後服用
/// </summary>
public class DictionaryCodeDialogFactory : AbstractDialogFactory
{
	private string titleText;
	private string contentText;
	private DictionaryCodeDialog Dialog;
	private string DialogName = "DictionaryCodeDialog";
	
	public DictionaryCodeDialogFactory(string title, string content):base()
	{
		titleText = title;
		contentText = content;
	}
	
	~DictionaryCodeDialogFactory()
	{
		Dialog = null;
	}
	
	public override void LoadPrefab ()
	{
		string path = GlobalResourcesPath.DialogPrefab + DialogName;
		GameObject tDialog = Object.Instantiate(Resources.Load(path)) as GameObject;
		Dialog = tDialog.GetComponent<DictionaryCodeDialog>(); 
	}
	
	public override void SetStrategy ()
	{
		AddStrategy(new SetString(Dialog.titleText, titleText));
		AddStrategy(new SetString(Dialog.contentText, contentText));
	}
	
	public override void RegisterEvent ()
	{
		Dialog.OnCancelClick += OnCancelClick;
	}
	
	private void OnCancelClick(DictionaryCodeDialog obj)
	{
		Object.Destroy(Dialog.gameObject);
	}
}
