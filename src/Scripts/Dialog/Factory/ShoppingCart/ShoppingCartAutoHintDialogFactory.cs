/*
 * Builds the hint dialog shown when an item is put into the shopping cart. It sets the given title
 * and the item's content, and it registers no button handlers.
 */
using UnityEngine;

public class ShoppingCartAutoHintDialogFactory : AbstractDialogFactory
{
    /// <summary>
    /// 放入購物車的提示Dialog
    /// </summary>

    private string DialogName="ShoppingCartDialog";
    private string Title;
    private int MerchandiseID;

    /// <summary>
    /// Set by LoadPrefab. SetStrategy reads its Title and Content labels, so the prefab must be
    /// loaded first.
    /// </summary>
    private AutoShutDownDialog Dialog;

    public ShoppingCartAutoHintDialogFactory(string title, int merchandiseid)
    {
        this.Title = title;
        this.MerchandiseID = merchandiseid;
    }

    ~ShoppingCartAutoHintDialogFactory()
    {
        this.Dialog = null;
    }

    public override void LoadPrefab()
    {
        string prefabpath = GlobalResourcesPath.DialogPrefab + DialogName;
        GameObject obj = Instantiate(Resources.Load(prefabpath)) as GameObject;
        this.Dialog = obj.GetComponent<AutoShutDownDialog>();
    }
	
	public override void SetStrategy()
	{
        //設定Dialog相關內容
        AddStrategy(new SetString(Dialog.Title, Title));
        AddStrategy(new SetShoppingcartContent(Dialog.Content, MerchandiseID));
	}
	
	public override void RegisterEvent()
    {
    }
}
