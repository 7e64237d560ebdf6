/*
 * Shows an ending screen through a controller built in Awake. Awake also starts with the collider
 * and continue prompt hidden, so nothing is clickable until they are switched on. Start lets the
 * controller fill the screen. Mask-finish and click callbacks are forwarded to the controller.
 */
using UnityEngine;

public class EndingImageUI : MonoBehaviour
{
    public EndingImageUIController EndingImageUIController;
    public UILabel Content;
    public GameObject ContinueObj;
    public BoxCollider Collider;
    public UITexture textureText;
    public UITexture textureBackground;

    void Awake()
    {
        EndingImageUIController = new EndingImageUIController(this);
        SetColliderEnable(false);
        EnableContinueObj(false);
    }
    void Start()
    {
        EndingImageUIController.RefreshUI();
    }
    
	public void SetContent(string content)
    {
        Content.text = content;
    }
    /// <summary>
    /// Both textures arrive through separate asynchronous bundle loads, so they can appear in
    /// either order and after this method returns. The text texture also calls
    /// AutoChangedScale.Changed on its object, which must carry that component.
    /// </summary>
    public void SetTexture(string textName ,string backgroundName)
    {
        AssetBundleService.Load(textName,delegate(AssetBundleTool assets)
        { 
           textureText.mainTexture = assets.EndingText;
           textureText.GetComponent<AutoChangedScale>().Changed();
        });

        AssetBundleService.Load(backgroundName, delegate(AssetBundleTool assets)
        {
            textureBackground.mainTexture = assets.EndingBackground;
        });
    }
    public void SetColliderEnable(bool enable)
    {
        Collider.enabled = enable;
    }
    public void EnableContinueObj(bool show)
    {
        ContinueObj.SetActive(show);
    }

    public void BlackMaskOnFinish()
    {
        EndingImageUIController.MaskOnFinishEvent();
    }

    public void OnClickEvent()
    {
        EndingImageUIController.ClickEvent();
    }
}
