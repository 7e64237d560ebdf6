/*
 * Displays one mall store entry. The loader fills in its name, floor, background, logo and ID, and
 * OnClickMall hands this instance to the registered click callback. Background and logo textures
 * are set inside AssetBundleService callbacks. Each falls back to a "not found" texture from
 * Resources when the bundle lacks that texture.
 */
using UnityEngine;
using System;

public class SuperMallUI : MonoBehaviour
{
    public UITexture bgTextrue, logoTextrue;
    public UILabel floorLabel, nameLabel;

    public int StoreID;

    /// <summary>
    /// Null until SetClickEvent is called, and until then OnClickMall does nothing.
    /// </summary>
    private Action<SuperMallUI> onClick;

    public void OnClickMall()
    {
        if(this.onClick != null)
        {
            this.onClick(this);
        }
    }

    private void OnDestroy()
    {
        bgTextrue = null;
        logoTextrue = null;
        floorLabel = null;
        nameLabel = null;
        // References are dropped on destroy, including the callback that points back to the
        // loader.
        onClick = null;
    }

    public void SetName(string str)
    {
        nameLabel.text = str;
    }

    public void SetFloor(int floor)
    {
        // A floor of 3 shows as "3F".
        floorLabel.text = string.Format("{0}F", floor);
    }

    public void SetBg(string path)
    {
        AssetBundleService.Load(path,
                                delegate(AssetBundleTool assets) {
                                    Texture tmp = assets.InternetStoreBackground;
                                    if(tmp == null){
                                        tmp = (Resources.Load("Texture/Item/MerchandiseNotFound", typeof(Texture))as Texture);
                                    }
                                    bgTextrue.mainTexture = tmp;
                                }
        );
    }

    public void SetLogo(string path)
    {
        AssetBundleService.Load(path,
                                  delegate(AssetBundleTool assets) {
                                      Texture tmp = assets.InternetStoreIcon;
                                      if(tmp == null){
                                          tmp = (Resources.Load("Texture/Item/MerchandiseNotFound", typeof(Texture))as Texture);
                                      }
                                      logoTextrue.mainTexture = tmp;
                                  }
                              );
    }

    public void SetClickEvent(Action<SuperMallUI> cbEvent)
    {
        // A later call replaces the earlier callback rather than adding to it.
        onClick = cbEvent;
    }
    public void SetID(int iID)
    {
        StoreID = iID;
    }
}
