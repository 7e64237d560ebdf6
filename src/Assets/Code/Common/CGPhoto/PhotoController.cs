/*
 * Opens the CG photo album for a story and keeps the album's notifier in step with the CG-lock
 * data. Start registers this object as an observer of the CG-lock DAO, so UpdataVisual runs on
 * each notification, and OnDestroy removes that registration. CGphoto writes the static StoryID to
 * the user record before it spawns the album.
 */
using UnityEngine;

public class PhotoController : MonoBehaviour,IObservVisual {

    /// <summary>
    /// Static, so every instance shares one value; it stays 1 until Start sees a recorded story ID
    /// above 0.
    /// </summary>
    public static int StoryID = 1;

    public LeaveCGData CurrentChapterData;

	public GameObject coverStory;

	public StoryCGUnchecker storyCGUnchecker;
	private CGPhotoLockDAO cgPhotoLockDAO;
	void Start () {
		cgPhotoLockDAO = DAOFactory.GetDAO(DAOType.CGPhotoLock) as CGPhotoLockDAO;
		cgPhotoLockDAO.RegistObserver(this);
		if(UserRecordInfo.CurrentStoryID>0)
		{
			StoryID = UserRecordInfo.CurrentStoryID;				
		}
		
	}
    void OnDestroy()
    {
        cgPhotoLockDAO.RemoveRegister(this);
    }
	
    public void CGphoto() {
        // The album reads UserRecordInfo.CurrentStoryID, so it has to be set before the album is
        // spawned.
        UserRecordInfo.CurrentStoryID = StoryID;
        LoadCGAlbum();
    }
	private void LoadCGAlbum()
	{
		//读取相册
        GameObject cgPhotoUIRoot =
			Resources.Load(GlobalResourcesPath.ChapterlistPrefab+"AlbumUIRoot") as GameObject;
        GameObject UIRootInstance = (GameObject)Instantiate(cgPhotoUIRoot);
        // Adds a return step that destroys the spawned album root, so going back removes it.
        ReturnStacker.AddReturnStrategy(new DestroySelfRStrategy(UIRootInstance, null));		
	}
	
	
	//刷新UI检查是否出现红色感叹号
	public void UpdataVisual()
	{
		// Runs when the DAO notifies, which needs the registration made in Start.
		storyCGUnchecker.UpdateNotifier();
	}
	
}
