/*
 * Detail panel for one outfit. It dresses the model, loads the background, shows the like count,
 * player name and icon, and controls two action buttons. Each button is turned on or off together:
 * its collider sets whether it can be clicked and its sprite turns white or grey. The invite
 * button's normal sprite switches between the invite and gift sprite names.
 */
using UnityEngine;

public class OutfitDetailUI : MonoBehaviour {
    public ModelDressUI Model;
    public UITexture ModelBackground;
    public GameObject Loveit;
    public GameObject Invite;
    public UILabel like;
    public UILabel playerName;
    public UIButton inviteButton;
    public UISprite giftSprite;
    public UISprite inviteSprite;
    public LoadWWWTexture iconLoader;

    public void SetModel(System.Collections.Generic.List<int> clothid)
    {
        Model.dressingController.OutsideDataCloth(clothid);
    }

    public void SetModelBackground(string path)
    {
        AssetBundleService.Load(path, tool => { ModelBackground.mainTexture = tool.Background; }, true);
    }

    /// <summary>
    /// Needs a UISprite and a BoxCollider on Loveit; disabling greys it and stops clicks.
    /// </summary>
    public void SetLoveitEnable(bool enable)
    {
        UISprite sprite = Loveit.GetComponent<UISprite>();
        BoxCollider boxCollider = Loveit.GetComponent<BoxCollider>();
        boxCollider.enabled = enable;
        sprite.color = enable ? Color.white : Color.gray;
    }

    public void SetInviteButtonEnable(bool enable)
    {
        UISprite sprite = Invite.GetComponent<UISprite>();
        BoxCollider boxCollider = Invite.GetComponent<BoxCollider>();
        boxCollider.enabled = enable;
        sprite.color = enable ? Color.white : Color.gray;
    }

    /// <summary>
    /// true shows inviteSprite's sprite name, false shows giftSprite's, on inviteButton's normal
    /// state.
    /// </summary>
    public void ChangeButton(bool enable)
    {
        if (enable)
        {
            inviteButton.normalSprite = inviteSprite.spriteName;
        }
        else
        {
            inviteButton.normalSprite = giftSprite.spriteName;
        }
    }

    public void SetLike(int like)
    {
        // Concatenation turns the number into text, so 12 becomes "12".
        this.like.text = string.Empty + like;
    }

    public void SetPlayerName(string playerName)
    {
        this.playerName.text = playerName;
    }
    public void SetPlayerIcon(string iconPath)
    {
        // Loads with a null callback, so nothing runs after the icon arrives.
        iconLoader.LoadImage(iconPath, null);
    }

}
