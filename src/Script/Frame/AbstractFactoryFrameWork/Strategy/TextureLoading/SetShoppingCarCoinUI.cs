/*
 * Lays out the coin and bank totals in the shopping cart purchase dialog. When the purchase is
 * allowed, a single nonzero total is shown alone at the single-icon position. Two nonzero totals
 * are shown side by side, and when both are zero the final check shows them side by side too. When
 * the purchase is not allowed, the whole coin UI is hidden.
 */
using UnityEngine;

public class SetShoppingCarCoinUI : IDialogStategy 
{
    private ShoppingcarBuyingDialog ShoppingcarbuyingDialog ;
    private int Sumcoin ;
    private bool Buyok ;
    private int Summoney ;

    public SetShoppingCarCoinUI(ShoppingcarBuyingDialog shoppingcarbuyingDialog, int sumcoin, int summoney, bool buyok)
    {
        ShoppingcarbuyingDialog = shoppingcarbuyingDialog ;
        Sumcoin = sumcoin;
        Summoney = summoney;
        Buyok = buyok ;
    }
    public void DispalyUI()
    {
        if(Buyok)
        {
            // Sumcoin is tested before Summoney, so with both totals zero this branch runs first
            // and the later check overrides it.
            if(Sumcoin == 0)
            {
                ShoppingcarbuyingDialog.CoinObj.SetActive(false);
                ShoppingcarbuyingDialog.BankObj.SetActive(true);
                ShoppingcarbuyingDialog.BankObj.transform.localPosition = new Vector3(-80,-80,0);

            }
            else if(Summoney == 0 )
            {
                ShoppingcarbuyingDialog.CoinObj.SetActive(true);
                ShoppingcarbuyingDialog.BankObj.SetActive(false);
                ShoppingcarbuyingDialog.CoinObj.transform.localPosition = new Vector3(-80,-80,0);
            }
            else
            {
                ShoppingcarbuyingDialog.CoinObj.SetActive(true);
                ShoppingcarbuyingDialog.BankObj.SetActive(true);
                ShoppingcarbuyingDialog.CoinObj.transform.localPosition = new Vector3(-175,-80,0);
                ShoppingcarbuyingDialog.BankObj.transform.localPosition = new Vector3(50,-80,0);
            }

            // Runs after the branches above and resets the layout to the two-icon positions
            // (-175,-80) and (50,-80).
            if(Summoney == 0 && Sumcoin == 0)
            {
                ShoppingcarbuyingDialog.CoinObj.SetActive(true);
                ShoppingcarbuyingDialog.BankObj.SetActive(true);
                ShoppingcarbuyingDialog.CoinObj.transform.localPosition = new Vector3(-175,-80,0);
                ShoppingcarbuyingDialog.BankObj.transform.localPosition = new Vector3(50,-80,0);                
            }
        }
        else
            ShoppingcarbuyingDialog.CoinUI.SetActive(false);
    }
}
