/*
 * A single community outfit box component. Awake creates its controller, takes the box size from
 * the background sprite for grid layout, and links the required drag component to the scene's
 * draggable camera. The Set methods write record data into labels, the avatar, the icon loader and
 * the like button. Click handlers pass user actions to the controller.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(UIDragCamera))]
public class CommunityOutfitBoxUI : MonoBehaviour
{
	public CommunityOutfitBoxController controller;

	public DetectDistanceToLoadImage imageLoader;

	public ModelDressUI avatarUI;

	public UITexture avatarBackground;

	public UILabel titleLabel;

	public UILabel likeLabel;

	public UILabel LplayerNameLabel;

    public UISprite boxBackground;

    public UIButton isLikeButton;

	public int width{ get; set; }

	public int height{ get; set; }
 
    void Awake()
    {
        // The controller is created in Awake, so code that instantiates this prefab can use it
        // right after Instantiate.
        controller = new CommunityOutfitBoxController(this);

        // The sprite size is cast to int, and the grid aligner later uses it as the cell size.
        width = (int)boxBackground.width;

        height = (int)boxBackground.height;

        UIDraggableCamera viewCamera = GameObject.FindObjectOfType<UIDraggableCamera>();

        // With no draggable camera in the scene, the drag component is left unlinked.
        if (viewCamera == null)
        {
            return;
        }

        GetComponent<UIDragCamera>().draggableCamera = viewCamera;
    }

    void OnDestroy()
    {
        // Unused assets are unloaded each time a box is destroyed, which frees textures that were
        // loaded for it.
        Resources.UnloadUnusedAssets();
    }

    public void SetMissionTitle(string title)
    {
        titleLabel.text = title;
    }

	public void SetPlayerName(string name)
	{
		LplayerNameLabel.text = name;
	}

	/// <summary>
	/// 載入頭像圖.
	/// </summary>
	public void SetPlayerIcon(string iconPath)
	{
		// The path is only stored here. The actual load happens when the loader's distance check
		// passes.
		imageLoader.Init(iconPath);
	}

	/// <summary>
	/// 設置讚數.
	/// </summary>
	public void SetLike(int like)
	{
		// A fixed text prefix is followed by the number of likes.
		likeLabel.text = "讚數：" + like;
	}

	/// <summary>
	/// 設置Avatar穿著的衣服.
	/// </summary>
	/// <param name="clothid">the json data of putting on Avatar's cloth </param>
	public void SetAvatar(List<int> clothid)
	{
		avatarUI.dressingController.OutsideDataCloth(clothid);
	}

	/// <summary>
	/// 設置模特兒的貼圖
	/// </summary>
	/// <param name="name">The ImageName correspond to assetbundleName.</param>
	public void SetAvatarBackground(string name)
	{
		// The bundle loads asynchronously, so the texture is set only in the callback.
		AssetBundleService.Load(name, (tool) =>
		{
			avatarBackground.mainTexture = tool.Background;
		});
	}

	/// <summary>
	/// OnClick OutfitBox.
	/// </summary>
	public void OnClickEvent()
	{
        controller.LoadMissionRecordOutfitDetail();
	}

    public void OnLikeClickEvent()
    {
        controller.Like();
    }

    /// <summary>
    /// 依據input的值來開啟或關閉UI介面上的Camera(整包成長檔)
    /// </summary>
    /// <param name="active"></param>
    public void SetUICameraActive(bool active)
    {
        // Finds the UIRoot above this box and toggles the first UICamera and Camera found under
        // it.
        UIRoot UIroot = NGUITools.FindInParents<UIRoot>(this.gameObject);

        UIroot.GetComponentInChildren<UICamera>().enabled = active;

        UIroot.GetComponentInChildren<Camera>().enabled = active;
    }

    public void SetIsLiked(bool isLiked)
    {
        if (isLiked)
        {
            // The liked state shows the pressed sprite as the normal sprite. The unliked state
            // shows the disabled sprite.
            isLikeButton.normalSprite = isLikeButton.pressedSprite;
        }
        else
        {
            isLikeButton.normalSprite = isLikeButton.disabledSprite;
        }
    }

    public void SetPlayerInfoActive(bool direction)
    {
            //玩家icon
        imageLoader.gameObject.SetActive(true);
    }
}
