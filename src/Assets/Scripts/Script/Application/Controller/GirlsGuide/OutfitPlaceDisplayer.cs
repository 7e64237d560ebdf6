/*
 * Shows one outfit place as a tappable item. An opened place shows its title and background and
 * reports a tap through OnClick with its ID and title label. A closed place hides its title and
 * drops taps.
 */
using UnityEngine;
using System;

/// <summary>
/// 服裝局的地點: 開放的地點有標題, 點擊時回報地點ID與標題
/// </summary>
public class OutfitPlaceDisplayer : MonoBehaviour {

	private int PlaceID;
	public UILabel Title;
	public UISprite Background;
	public UISprite RankIcon;
	public Action<int, UILabel> OnClick;
	private bool IsOpened = true;

	public void SetPlaceID(int id){
		PlaceID = id;
	}

	public void SetTitle(string title){
		Title.text = title;
	}

	public void SetBackground(bool show, string spritename){
		Title.enabled = show;
		// IsOpened follows the title's visibility, so a place set hidden ignores clicks until it
		// is shown again. Hiding keeps the previous background sprite.
		IsOpened = show;
		if(show == true){
			Background.spriteName = spritename;
		}
	}

	//評價圖示: 圖集與圖名
	public void SetRankIcon(string atlas, string sprite){
		RankIcon.gameObject.SetActive(true);
		RankIcon.spriteName = sprite;
	}

	public void OnClickEvent(){
		if(OnClick != null && IsOpened){
			OnClick(PlaceID, Title);
		}
	}
}
