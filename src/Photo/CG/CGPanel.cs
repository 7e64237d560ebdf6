/*
 * One CG photo tile that can be opened to the front and closed again. Start finds the MainMenu and
 * TitlePanel objects by name; open hides them and close shows them. The static IsAnimationPlaying
 * is shared by every tile and ignores open or close clicks while true; this class only ever sets
 * it true. Opening a locked tile removes the lock and records the view through CGPhotoService and
 * the Checked DAO.
 */
using UnityEngine;

public class CGPanel : MonoBehaviour {
	
	public static bool IsAnimationPlaying		= false;
	
	public UILabel labelTitle;
	public UITexture texturePhoto;
	public UIPanel panelPhoto;
	public UIButton btnBackground;
	
	public GameObject gobjPhotoMask;
	
	public GameObject gobjLock;

	public TweenWidth tweenWidthPhoto;
	public TweenHeight tweenHeightPhoto;
	public int cgID;
	
	private GameObject gobjTitle;
	private GameObject gobjMenu;
	
	private ShowPhotoData data;
	
	void Start () 
	{
		gobjMenu = GameObject.Find("MainMenu");
		gobjTitle = GameObject.Find("TitlePanel");
	}

	/// <summary>
	/// Activates the tile if needed. Owned photos load their image and show the lock unless
	/// unlocked, while unowned ones get a disabled background button.
	/// </summary>
	public void Init(ShowPhotoData data)
	{
		this.data				= data;

        if (!this.gameObject.activeSelf)
        {
            this.gameObject.SetActive(true);
    }
	
        this.labelTitle.text	= data.ChapterPart;
		
		if(data.isHaving)
		{
            AssetBundleService.Load(data.PhotoName, assets => { this.texturePhoto.mainTexture = assets.StoreIcon; }
                ,true);

			this.gobjLock.SetActive(!data.isUnlock);
		}
		else
		{
			this.btnBackground.enabled = false;
		}
	}
	
	public void OnClickOpenCG()
	{
		if(IsAnimationPlaying)
		{
			return;
		}
		else
		{
			IsAnimationPlaying	= true;
		}
		
		
		
		// Raised depth and sorting order draw the photo in front; CloseCG restores 11, 9 and 0.
		this.panelPhoto.depth	= 80;
		this.texturePhoto.depth = 11;
		this.panelPhoto.sortingOrder	= 1;
		
		if(gobjMenu.activeSelf == true)
		{
			gobjMenu.SetActive(false);
		}
		
		if(gobjTitle.activeSelf == true)
		{
			gobjTitle.SetActive(false);
		}
		
		// A visible lock marks an unviewed CG, so the first open records the view and a reopen
		// does not.
		if(this.gobjLock.activeSelf)
		{
			this.gobjLock.SetActive(false);
			
			CGPhotoService service		= new CGPhotoService();
			service.NewClick(data.ChapterID);
			
			CheckedDAO checkDAO			= (CheckedDAO)DAOFactory.GetDAO(DAOType.Checked);
			checkDAO.CheckCG(data.ChapterID);
		}
	}
	
	public void OnClickCloseCG()
	{
		if(IsAnimationPlaying)
		{
			return;
		}
		else
		{
			IsAnimationPlaying	= true;
		}
		
		// CloseCG runs after half a second by method name, so renaming CloseCG breaks this.
		this.Invoke("CloseCG",0.5f);
	}
	
	private void CloseCG()
	{
		this.panelPhoto.depth	= 11;
		this.texturePhoto.depth = 9;
		this.panelPhoto.sortingOrder	= 0;
		
		if(gobjMenu.activeSelf == false)
		{
			gobjMenu.SetActive(true);
		}
		
		if(gobjTitle.activeSelf == false)
		{
			gobjTitle.SetActive(true);
		}
	}
}
