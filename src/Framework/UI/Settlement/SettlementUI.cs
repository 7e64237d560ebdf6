/*
 * Settlement view that loads the named asset bundle and, on success, uses its Background texture
 * as the player background.
 */
using System;
using Assets.Script.DataAccess;
using UnityEngine;

public class SettlementUI : MonoBehaviour {

    public UITexture playerBackground;

    public void SetPlayerBackground(string name)
    {
        Action<AssetBundleTool> loadSuccess = (assets) =>
        {
            playerBackground.mainTexture = assets.Background;
        };
        AssetBundleService.Load(name, loadSuccess);
    }
}
