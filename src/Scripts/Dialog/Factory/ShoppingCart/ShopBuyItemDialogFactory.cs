/*
 * Builds the checkout result dialog. The constructor picks a fixed title and content depending on
 * whether anything was bought. SetStrategy queues those texts, the coin and eCurrency totals, and
 * a coin UI strategy that also receives the success flag. No button handlers are registered.
 */
using UnityEngine;

public class ShopBuyItemDialogFactory : AbstractDialogFactory
{
    /*------ShopBuyItem Dialog Factory-----
     * 從Shop裡結帳，並產生購買Dialog
     * 
     * 2013.11.01
     * -------------------------------------*/

    private string DialogName="ShoppingCarBuyingDialog";

    private int Sum_Coin;
    private int Sum_eCurrency;

    private string Title;
    private string Content;

    private bool HasBuy;

    public ShopBuyItemDialogFactory(bool buyok, int sumcoin, int summoney)
    {
        this.Sum_Coin = sumcoin;
        this.Sum_eCurrency = summoney;
        this.HasBuy = buyok;
        // The texts are chosen at construction, so they are ready before LoadPrefab and
        // SetStrategy run.
        SetData(buyok);
    }

    ~ShopBuyItemDialogFactory()
    {
        this.Dialog = null;
    }

    ShoppingcarBuyingDialog Dialog;
    public override void LoadPrefab()
    {
        string prefabpath = GlobalResourcesPath.DialogPrefab + DialogName;
        GameObject obj = Instantiate(Resources.Load(prefabpath)) as GameObject;
        this.Dialog = obj.GetComponent<ShoppingcarBuyingDialog>();
    }
	
	public override void SetStrategy()
	{
        //设定Dialog相关内容
        base.AddStrategy(new SetString(this.Dialog.Title, this.Title));
        base.AddStrategy(new SetString(this.Dialog.Content, this.Content));
        base.AddStrategy(new SetSumBankLabel(this.Dialog.BankLabel, this.Sum_eCurrency));
        base.AddStrategy(new SetSumCoinLabel(this.Dialog.CoinLabel, this.Sum_Coin));
        base.AddStrategy(new SetShoppingCarCoinUI(this.Dialog, this.Sum_Coin, this.Sum_eCurrency,this.HasBuy));
    }
	
	public override void RegisterEvent()
    {
    }

    private void SetData(bool hasBuy)
    {
        // true gives the checkout-success texts, and false gives the empty-cart texts.
        if (hasBuy)
        {
            this.Title = "結帳成功";
            this.Content = "TIP：請至更衣室確認";
        }
        else
        {
            this.Title = "購物車沒有商品呦!";
            this.Content = "趕快去購買商品吧!";
        }
    }
}
