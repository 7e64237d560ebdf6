/*
 * One cart row: SetData keeps the merchandise ID, payment type and owning cart and fills the
 * labels. A click makes this row the cart's clickObj and shows its picture; the remove button does
 * the same, then opens a remove dialog for that merchandise and payment.
 */
using UnityEngine;

/// <summary>
/// 購物車中的一列商品: 名稱, 付款方式, 價格, 移除
/// </summary>
public class OrderMerchandiseDisplayer : MonoBehaviour
{
    public UILabel nameLabel;
    public UILabel priceLabel;
    public UISprite coinIcon;

    private int merchandiseID;
    private PaymentType payment;
    private ShoppingCartUI cart;

    public void SetData(int merchandiseID, string name, PaymentType payment, int price, ShoppingCartUI cart)
    {
        this.merchandiseID = merchandiseID;
        this.payment = payment;
        this.cart = cart;
        nameLabel.text = name;
        priceLabel.text = price.ToString();
        // Coin payment uses one icon; every other payment type uses the other.
        coinIcon.spriteName = payment == PaymentType.Coin ? "shop_012a" : "shop_012b";
    }

    /// <summary>
    /// 點選此列: 成為購物車的焦點並顯示商品圖
    /// </summary>
    public void ClickDown()
    {
        cart.clickObj = this;
        cart.UIController.ShowItemTexture(merchandiseID);
    }

    public void OnRemoveClick()
    {
        ClickDown();
        RemoveItemDialogFactory factory = new RemoveItemDialogFactory(merchandiseID, payment);
        factory.CreateDialog();
    }
}
