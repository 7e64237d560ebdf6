/*
 * Visit page view whose setters the caller drives. It dresses the model from cloth IDs, loads the
 * background texture from a bundle, and shows or hides the like, invite, delete and player info
 * parts. The invite button can also be disabled and greyed, or switched between the invite and
 * gift sprites.
 */
using UnityEngine;

/// <summary>
/// 參觀頁面：模特兒穿著、背景、玩家資訊、喜歡、邀請(送禮)與刪除按鈕
/// </summary>
public class VisitPageDisplayer : MonoBehaviour {
    public ModelDressUI Model;
    public UITexture ModelBackground;
    public GameObject Loveit;
    public GameObject Invite;
    public GameObject Delete;
    public GameObject PlayerInfor;
    public UILabel playerName;
    public UIButton inviteButton;
    public UISprite giftSprite;
    public UISprite inviteSprite;

    public void SetModel(System.Collections.Generic.List<int> clothid)
    {
        Model.dressingController.OutsideDataCloth(clothid);
    }

    public void SetModelBackground(string path)
    {
        // The texture is set only when the bundle load calls back.
        AssetBundleService.Load(path, tool => { ModelBackground.mainTexture = tool.Background; }, true);
    }

    public void SetPlayerName(string playerName)
    {
        this.playerName.text = playerName;
    }

    public void SetLoveitActive(bool active)
    {
        Loveit.SetActive(active);
    }

    public void SetPlayerInforActive(bool active)
    {
        PlayerInfor.SetActive(active);
    }

    public void SetDeleteActive(bool active)
    {
        Delete.SetActive(active);
    }

    public void SetInviteButtonActive(bool active)
    {
        Invite.SetActive(active);
    }

    public void SetInviteButtonEnable(bool enable)
    {
        // The Invite object needs both a UISprite and a BoxCollider. Turning off the collider
        // stops taps, and the gray tint marks the button as disabled.
        UISprite sprite = Invite.GetComponent<UISprite>();
        BoxCollider boxCollider = Invite.GetComponent<BoxCollider>();
        boxCollider.enabled = enable;
        sprite.color = enable ? Color.white : Color.gray;
    }

    public void ChangeButton(bool enable)
    {
        if (enable)
        {
            // True sets the invite sprite and false the gift sprite, each copied by name from its
            // reference UISprite.
            inviteButton.normalSprite = inviteSprite.spriteName;
        }
        else
        {
            inviteButton.normalSprite = giftSprite.spriteName;
        }
    }
}
