/*
 * Button handlers for the character panel. Profile, mail, social and outfit box each load a prefab
 * from Resources, instantiate it and push a DestroySelfRStrategy onto ReturnStacker, so the back
 * action destroys the opened window. The option handler instantiates the settings prefab and
 * fetches its SettingUIController. Testroom switches scenes through the loading page and empties
 * the return stack.
 */
using UnityEngine;

public class CharacterPanelUI : MonoBehaviour
{
    private BoxCollider ChoseCollider;

	public PreloadObjController PreloadObjController;

    public UISprite Profile;
    public UISprite Testroom;
    public UISprite Mail;
    public UISprite Social;
    public UISprite CGCollection;
    public UISprite Option;

    void OnDestroy()
    {
        Profile = null;
        Testroom = null;
        Mail = null;
        Social = null;
        CGCollection = null;
        Option = null;
    }

    public void OnProfileClick()
    {
        GameObject playerInfo = Resources.Load(GlobalResourcesPath.HomePagePrefab + "PlayerInfo") as GameObject;
        GameObject obj = Instantiate(playerInfo) as GameObject;
        ReturnStacker.AddReturnStrategy(new DestroySelfRStrategy(obj));
    }

    /// <summary>
    /// go to testroom page
    /// </summary>
    public void OnTestroomCleckEvent()
    {
        // The strategy is pushed before LoadSceneAndClearReturn. When the scene changes, the clear
        // there removes it again. It stays on the stack only when Testroom is already the loaded
        // scene.
        ReturnStacker.AddReturnStrategy(new LoadSceneRStrategy(string.Empty));
        LoadSceneAndClearReturn("Testroom");
    }

    /// <summary>
    /// mail
    /// </summary>
    public void OnMailClickEvent()
    {
        GameObject mail = Resources.Load(GlobalResourcesPath.MailPrefab + "Mail") as GameObject;
        GameObject obj = Instantiate(mail) as GameObject;
        ReturnStacker.AddReturnStrategy(new DestroySelfRStrategy(obj));
    }

    /// <summary>
    /// Social
    /// </summary>
    public void OnSocialClickEvent()
    {
		GameObject community = Resources.Load(GlobalResourcesPath.CommunityPrefab + "Community") as GameObject;
        GameObject obj = Instantiate(community) as GameObject;
        ReturnStacker.AddReturnStrategy(new DestroySelfRStrategy(obj));
    }

    /// <summary>
    /// Option
    /// </summary>
    public void OnOptionClickEvent()
    {
        GameObject setting =Resources.Load(GlobalResourcesPath.SettingPrefab + "Setting") as GameObject;
        GameObject obj = Instantiate(setting)as GameObject;
		SettingUIController controll = obj.GetComponent<SettingUIController> ();
    }

    /// <summary>
    /// OutfitBox
    /// </summary>
    public void OnOutfitBoxClickEvent()
    {
        GameObject outfitBoxObj =  Resources.Load(GlobalResourcesPath.OutfitBoxPrefab + "OutfitBox") as GameObject;
        GameObject obj = Instantiate(outfitBoxObj) as GameObject;
        ReturnStacker.AddReturnStrategy(new DestroySelfRStrategy(obj));
    }

    /// <summary>
    /// Re-enables the collider saved by FindCollider once the Mail proxy DAO has reloaded, then
    /// forgets it. Does nothing when no collider is held.
    /// </summary>
    private void ColliderActive()
    {
        if (ChoseCollider != null)
        {
            ReLoadDAOService.ReLoadDAO(ProxyDAOType.Mail, delegate()
            {
                ChoseCollider.enabled = true;
                ChoseCollider = null;
            });
        }
    }
    /// <summary>
    /// Disables the target's BoxCollider and keeps it for ColliderActive. The target must carry a
    /// BoxCollider, or the enabled assignment throws.
    /// </summary>
    private void FindCollider(UISprite target)
    {
        BoxCollider collier = target.gameObject.GetComponent<BoxCollider>();
        ChoseCollider = collier;
        collier.enabled = false;
    }

    /// <summary>
    /// Nothing happens when the target is the current scene. Otherwise it stores the target in
    /// SceneInfo.LoadNextScene, loads LoadingPage and clears the return stack.
    /// </summary>
    private void LoadSceneAndClearReturn(string sceneName)
    {
        if (sceneName != Application.loadedLevelName)
        {
            SceneInfo.LoadNextScene = sceneName;
            Application.LoadLevel("LoadingPage");
            ReturnStacker.Clear();
        }
    }
}
