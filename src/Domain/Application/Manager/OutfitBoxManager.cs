/*
 * Manages the outfit box scene. Start wires the two tab buttons, remembers the camera's start
 * position, hides the collider and requests box data. When the data arrives, it builds the DAO,
 * observes it, creates the OutfitBoxController and initialises the buttons. Tab clicks and DAO
 * updates both run one coroutine, which resets the camera, refreshes the boxes and, at the end of
 * the frame, updates the photo loader. On destroy it stops observing and resets the shared static
 * box type.
 */
using UnityEngine;
using Assets.Script.DataAccess;
using Assets.Script.Application.Controller.OutfitBox;
using System.Collections;

public class OutfitBoxManager : MonoBehaviour,IObservVisual
{
    private RequestOutfitBoxService OutfitBoxRequestService;

    private PhotoCardSlideController LoadPhotoController;

    //管理三隻取OutfitBox的Controller
    private OutfitBoxController OutfitBoxController;

    private UISprite ChoesingButton;

    /// <summary>目前的OutfitBox清單Data </summary>
    public OutfitBoxDAO OutfitBoxDAO;

    /// <summary>Panel的初始位置 </summary>
    private Vector3 CameraOriginalPos;

    public PhotoDynamicLoadingManager dynamicPhotoLoader;

    /// <summary> OutfitBox實際Phrefab的所在位置</summary>
    public GameObject CreateRoot;

    /// <summary> 拖曳提示 </summary>
    public GameObject DragHint;

    /// <summary> myOutfitBox為空的訊息 </summary>
    public GameObject MyOutfitBoxEmpty;

    /// <summary> otherOutfitBox為空的訊息 </summary>
    public GameObject SocialOutfitBoxEmpty;

    /// <summary> OutfitBox的碰撞板 </summary>
    public GameObject cameraCollider;

    public ButtonSwitchManager buttonManager;
    
    /// <summary> OutfitBox的Camera </summary>
    public UIDraggableCamera ViewCamera;
    
    public UIRoot ViewRoot;
    
	// Use this for initialization
	void Start ()
    {   
        RegisterButtonEvent();

        CameraOriginalPos = ViewCamera.gameObject.transform.localPosition;

        // The collider stays off until the data has loaded.
        cameraCollider.SetActive(false);

        OutfitBoxRequestService = new RequestOutfitBoxService();

        OutfitBoxRequestService.DataRequestServer(LoadDataOnFinish);
	}

	void OnDestroy()
	{
		if(OutfitBoxDAO != null)
		{
			OutfitBoxDAO.RemoveRegister(this);
		}

		// The shared static type is reset to the player's own boxes, but only if the data had
		// loaded.
		if (OutfitBoxController != null)
			OutfitBoxController.OutfitBoxType = OutfitBoxType.MyOutfitBoxType;
	}

	/// <summary>
	/// When canGetData.
	/// </summary>
	public void LoadDataOnFinish(OutfitBoxList outfitbox)
	{
		cameraCollider.SetActive(true);

		OutfitBoxDAO = new OutfitBoxDAO(outfitbox);

		OutfitBoxDAO.DAORegistObserver (this);

		OutfitBoxController = new OutfitBoxController(OutfitBoxDAO);

		OutfitBoxController.SetComponent(CreateRoot,MyOutfitBoxEmpty,SocialOutfitBoxEmpty,DragHint,ViewCamera);

        // This runs after the controller is set, because the registered button handlers use it.
        buttonManager.Init(0);
	}

    public void TestroomLinkClick()
    {
        // The return stack is cleared, and the target scene is stored for the loading page to
        // read.
        ReturnStacker.Clear();
        SceneInfo.LoadNextScene = "Testroom";
        Application.LoadLevel("LoadingPage");
    }

    public void FriendLinkClick()
    {
        string prefabName = GlobalResourcesPath.CommunityPrefab + "Community";
        GameObject slideManager = GameObject.Instantiate(Resources.Load(prefabName)) as GameObject;
        CommunityPanelUILoader comeGo = slideManager.GetComponent<CommunityPanelUILoader>();
        // The community panel is opened with button index 1. A return strategy that destroys the
        // panel is registered, and then this manager is destroyed.
        comeGo.buttonManager.Init(1);

        ReturnStacker.Clear();
        ReturnStacker.AddReturnStrategy(new DestroySelfRStrategy(slideManager, null));
        GameObject.Destroy(this.gameObject);
    }

    public void UpdataVisual()
    {
        // Starts the same coroutine as the tab buttons, by name.
        StartCoroutine("CreateOutFitBoxProcedual");
    }

    private void RegisterButtonEvent()
    {
       // Button 0 shows the player's own boxes and button 1 shows social boxes. Each sets the
       // shared static type and then rebuilds.
       buttonManager.buttonList[0].onClickEvent += (ButtonSwitchUI a) =>
       {
           OutfitBoxController.OutfitBoxType = OutfitBoxType.MyOutfitBoxType;
           StartCoroutine(CreateOutFitBoxProcedual());
       };
       buttonManager.buttonList[1].onClickEvent += (ButtonSwitchUI a) =>
       {
           OutfitBoxController.OutfitBoxType = OutfitBoxType.SocialOutfitBoxType;
           StartCoroutine(CreateOutFitBoxProcedual());
       };
    }

    IEnumerator CreateOutFitBoxProcedual()
    {
        // The camera is moved back to its start position, so a rebuilt list is viewed from the
        // beginning.
        ViewCamera.gameObject.transform.localPosition = CameraOriginalPos;

        OutfitBoxController.Refresh();

        // Waiting until the end of the frame lets the deferred destruction of the old displayers
        // finish before the photo loader list is updated.
        yield return new WaitForEndOfFrame();

        dynamicPhotoLoader.UpdatePhotoLoaderList();
    }
}
