/*
 * Writes the coin and bank amounts into their two labels as plain integer text.
 */
using UnityEngine;

/// <summary>
/// 商店上方的玩家金幣與鑽石
/// </summary>
public class ShoppingInfoUI : MonoBehaviour
{
    public UILabel coinLabel;
    public UILabel bankLabel;

    public void SetCoin(int coin)
    {
        coinLabel.text = coin.ToString();
    }

    public void SetBank(int bank)
    {
        bankLabel.text = bank.ToString();
    }
}
