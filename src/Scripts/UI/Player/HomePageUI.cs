/*
 * Home page labels for coin and eCurrency, plus a background texture.
 */
using UnityEngine;

public class HomePageUI : MonoBehaviour {

    public UILabel playerCoin;
    public UILabel playereCurrency;
    public UITexture Background;

    public void SetBackground(string name)
    {
        // The texture is assigned only when AssetBundleService calls back with the loaded assets.
        AssetBundleService.Load(name,
        (assets) =>
        {
            Background.mainTexture = assets.Background;
        });

    }

    public void SetPlayerCoin(int coin)
    {
        playerCoin.text = coin.ToString();
    }

    public void SetPlayereCurrency(int eCurrency)
    {
        playereCurrency.text = eCurrency.ToString();
    }

}
