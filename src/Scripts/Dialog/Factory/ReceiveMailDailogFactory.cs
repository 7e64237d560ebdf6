/*
 * Builds the dialog shown after a mail attachment is received. It fills in the item name, the
 * attachment count as sprite digits, and the item picture. Four item IDs use a fixed sprite; for
 * any other item the sprite path is null, and the item's icon is also queued as an asset bundle
 * texture. The button destroys the dialog's game object directly.
 */
using UnityEngine;
using Assets.Script.DataAccess;

public class ReceiveMailDailogFactory : AbstractDialogFactory
{
    /*------Receive Mail Dialog Factory-----
     * 收到郵件之後，實作此Factory
     * 2013.11.02
     * --------------------------------------*/

    private string dialogName = "ReceiveMailSuccessDialog";
    private Item itemData;
    private AttachmentMail mailData;
    ReceiveMailDialog dialog;

    public ReceiveMailDailogFactory(Item data, AttachmentMail maildata)
    {
        this.itemData = data;
        this.mailData = maildata;
    }

    ~ReceiveMailDailogFactory()
    {
        this.dialog = null;
        this.mailData = null;
        this.itemData = null;
    }

    public override void LoadPrefab()
    {
        string prefabpath = GlobalResourcesPath.DialogPrefab + dialogName;
        GameObject obj = Instantiate(Resources.Load(prefabpath)) as GameObject;
        this.dialog = obj.GetComponent<ReceiveMailDialog>();
    }
	
	public override void SetStrategy()
	{
        // The sprite path is computed before queuing because it decides whether the texture
        // strategy is added.
        string path = this.FindItemSprite();
        //設定Dialog相關內容
        base.AddStrategy(new SetString(this.dialog.itemName, itemData.name));
        base.AddStrategy(new SetSpriteNumber(this.dialog.itemCount, this.mailData.Number));
        base.AddStrategy(new SetSprite(this.dialog.itemSprite, path));
        if (path == null)
            base.AddStrategy(new SetAssetBundleTexture(this.dialog.itemTexture, this.itemData.icon));
    }
	
	public override void RegisterEvent()
    {
        //註冊事件
        dialog.OnButtonClick += this.CloseDialog;
    }

    private void CloseDialog(ReceiveMailDialog dialog)
    {
        GameObject.Destroy(this.dialog.gameObject);
    }

    private string FindItemSprite()
    {
        // Maps item IDs 99, 97, 100 and 101 to the sprites mail_001 to mail_004. For example, ID
        // 100 gives mail_003, and ID 5 gives null.
        if (this.itemData.itemID == 99)
            return "mail_001";
        else if (this.itemData.itemID == 97)
            return "mail_002";
        else if (this.itemData.itemID == 100)
            return "mail_003";
        else if (this.itemData.itemID == 101)
            return "mail_004";
        else
            return null;
    }
}
