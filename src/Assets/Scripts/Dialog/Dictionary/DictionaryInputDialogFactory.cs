/*
 * Collects a dictionary code from the player's text input. Enter reads the input value. An empty
 * code shows message pattern 164 and leaves this dialog open for another try. Otherwise Enter
 * opens a DictionaryHintDialogFactory and destroys this dialog. Cancel only destroys it.
 */
using UnityEngine;

/// <summary>
/// Dictionary input dialog factory.
/// 產生字典輸入Dialog
/// </summary>
public class DictionaryInputDialogFactory : AbstractDialogFactory
{
	private string titleText;
	private string contentText;
	private DictionaryInputDialog Dialog;
	private string DialogName = "DictionaryInputDialog";
	
	public DictionaryInputDialogFactory(string title, string content)
		:base()
	{
		titleText = title;
		contentText = content;
	}
	
	~DictionaryInputDialogFactory()
	{
		Dialog = null;
	}
	
	public override void LoadPrefab ()
	{
		string path = GlobalResourcesPath.DialogPrefab + DialogName;
		GameObject tDialog = Object.Instantiate(Resources.Load(path)) as GameObject;
		Dialog = tDialog.GetComponent<DictionaryInputDialog>(); 
	}
	
	public override void SetStrategy ()
	{
		AddStrategy(new SetString(Dialog.titleText, titleText));
		AddStrategy(new SetString(Dialog.contentText, contentText));
	}
	
	public override void RegisterEvent ()
	{
		Dialog.OnEnterClick += OnEnterClick;
		Dialog.OnCancelClick += OnCancelClick;
	}
	
	private void OnEnterClick(DictionaryInputDialog obj)
	{
		AbstractDialogFactory DialogHandler;
		StaticMessagePatternDAO dao = DAOFactory.GetDAO(DAOType.MessagePattern) as StaticMessagePatternDAO;
		string code = Dialog.dictionaryCode.value;//取得密碼
		//确认是否输入與剪貼簿相同之密碼
		string title = dao.FindMessagePattern(150);
		string contentText = dao.FindMessagePattern(151);
		string TipText = dao.FindMessagePattern(152);
		// For display, the code is inserted into message pattern 167 with string.Format. The raw
		// code is passed to the hint dialog separately for the request.
		string codeString = string.Format(dao.FindMessagePattern(167), code);//把輸入的密碼帶入字串內
		// The check runs after all the messages are built. The empty case returns before the hint
		// dialog is made and without destroying the input dialog.
		if(code.Length == 0 || code == string.Empty)
		{
			string content = dao.FindMessagePattern(164);
			DialogHandler = new BaseDialogFactory(
			            content,
			            string.Empty);
			DialogHandler.CreateDialog();
			return;
		}
		DialogHandler  = new DictionaryHintDialogFactory(
			        title, contentText, TipText, codeString, code);
		DialogHandler.CreateDialog();
		Object.Destroy(Dialog.gameObject);
	}
	
	private void OnCancelClick(DictionaryInputDialog obj)
	{
		Object.Destroy(Dialog.gameObject);
	}
}
