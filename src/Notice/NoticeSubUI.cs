/*
 * Detail view for one notice: copies the text and banner texture from the clicked item. Missing
 * labels or textures are skipped, and the scroll view resets to the top.
 */
using UnityEngine;

public class NoticeSubUI : MonoBehaviour {

	public UITexture 	banner;
	public UILabel		text;
	public UIScrollView scrollView;

    private void OnDestroy()
    {
        this.scrollView = null;
        this.banner = null;
        this.text = null;
    }

	public void UpdateData( NoticeItemUI data )
	{
		if( text != null )
		{
			text.text = data.noticeText;
			scrollView.ResetPosition();
		}
		else
		{
			//TEXT NULL
		}

		if( banner != null )
		{
			// Copies the texture the item already loaded instead of loading it again.
			banner.mainTexture = data.GetItemBanner().mainTexture;
		}
		else
		{
			//BANNER NULL
		}
	}
}
