/*
 * View for a single award: icon, name and amount. Awake creates its AwardController, so the
 * AwardController property is null before then. Hide and Show switch the parent GameObject rather
 * than this one, so the whole award container appears or disappears. SetTexture picks the image
 * source by item type and calls Show once the image is set.
 */
using UnityEngine;


public class AwardUI : MonoBehaviour
{
    private AwardController awardController;

    public AwardController AwardController
    {
        get { return awardController; }
        // The setter ignores assignments; the controller is set only in Awake.
        private set { }
    }

    public SpriteNumber number;
    public UILabel labelName;
    public UITexture textureReward;
    public UISprite spriteReward;


    void Awake()
    {
        awardController = new AwardController(this);
    }

    public void SetTexture(string path, ItemType type)
    {
        switch (type)
        {
            case ItemType.cg_dating:
                // The dating CG image loads asynchronously, so the texture is set and the
                // container shown only when the bundle arrives.
                AssetBundleService.Load(path, (assets) =>
                {
                    textureReward.mainTexture = assets.DatingCG;
                    textureReward.GetComponent<AutoChangedScale>().Changed();
                    if (!textureReward.gameObject.activeSelf)
                        textureReward.gameObject.SetActive(true);
                    Show();
                });
                break;
            case ItemType.cloth:
                // Clothes use the bundle's StoreIcon, in the same delayed order as above.
                AssetBundleService.Load(path, (assets) =>
                {
                    textureReward.mainTexture = assets.StoreIcon;
                    textureReward.GetComponent<AutoChangedScale>().Changed();
                    if (!textureReward.gameObject.activeSelf)
                        textureReward.gameObject.SetActive(true);
                    Show();
                });
                break;
            case ItemType.system:
                // System items map four fixed image keys to mail sprites; any other key keeps the
                // sprite name set before.
                if (path == "item_image_100")
                {
                    spriteReward.spriteName = "mail_003";
                }
                else if (path == "item_image_97")
                {
                    spriteReward.spriteName = "mail_002";
                }
                else if (path == "item_image_101")
                {
                    spriteReward.spriteName = "mail_004";
                }
                else if (path == "item_image_99")
                {
                    spriteReward.spriteName = "mail_001";
                }
                // Resizes the sprite to its native pixel size after the name changes.
                spriteReward.MakePixelPerfect();
                if (!spriteReward.gameObject.activeSelf)
                    spriteReward.gameObject.SetActive(true);
                Show();
                break;
            default:
                // Other item types show the container without changing any image.
                Show();
                break;
        }
    }

    public void SetAwardName(string text)
    {
        if (!labelName.gameObject.activeSelf)
            labelName.gameObject.SetActive(true);
        labelName.text = text;
    }

    public void SetAwardAmount(int number)
    {
   
        this.number.Init(number);
    }

    public void Hide()
    {
        // Deactivating the parent also hides every sibling under it.
        transform.parent.gameObject.SetActive(false);
    }

    public void Show()
    {
        transform.parent.gameObject.SetActive(true);
    }

    public void FadeOut()
    {
        // Each call adds another TweenAlpha component to this object, fading from 1 to 0.
        TweenAlpha tweenAlpha = gameObject.AddComponent<TweenAlpha>();
        tweenAlpha.from = 1f;
        tweenAlpha.to = 0f;
        tweenAlpha.PlayForward();
    }
}
