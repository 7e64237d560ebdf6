/*
 * One notice in the list. UpdateData copies the notice text and image path and loads the banner
 * into the UITexture on this object. A click asks the owning panel to open the detail view, which
 * copies this item's banner and text.
 */
using UnityEngine;

public class NoticeItemUI : MonoBehaviour {

	private UITexture itemBanner;
	private NoticePanelUI panelUI;
	private Notice data;

	public string noticeText ;
	public string noticeImagePath;

	// Use this for initialization
	void Awake () 
	{
		// Needs a UITexture on the same object; SetBanner writes to it.
		itemBanner = gameObject.GetComponent<UITexture>();
	}

    private void OnDestroy()
    {
        this.itemBanner = null;
        this.panelUI = null;
        this.data = null;
    }

	public void ClickEvent()
	{	
		// Items with no panel assigned ignore clicks.
		if( panelUI != null )
			panelUI.ClickOpenSubUI(this);
	}

	private void SetBanner(string path)
	{
        AssetBundleService.Load(path, assets => { this.itemBanner.mainTexture = assets.NoticBanner; },true);
	}

	public void UpdateData( Notice noticeData )
	{
		data = noticeData;

		noticeText = data.text;
		noticeImagePath = data.imagePath;

		SetBanner( data.imagePath );
	}

	public void SetPanelUI( NoticePanelUI ui )
	{
		panelUI = ui;
	}

	public UITexture GetItemBanner()
	{
		return this.itemBanner;
	}
}
