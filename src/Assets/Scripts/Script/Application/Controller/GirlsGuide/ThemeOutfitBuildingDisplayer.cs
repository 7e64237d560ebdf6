/*
 * Building header view. It fills the title and level labels, shows opened places as "opened/all"
 * (e.g. "3/8"), and lights stars by level.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 服裝局的標題、等級、開放地點數與星等
/// </summary>
public class ThemeOutfitBuildingDisplayer : MonoBehaviour {

	public UILabel Title;
	public UILabel Level;
	public UILabel TagsNumber;
	public List<GameObject> Stars;

	public void SetTitle(string title){
		Title.text = title;
	}

	public void SetLevel(int level){
		Level.text = level.ToString();
	}

	public void SetTagsNumber(int opened, int all){
		TagsNumber.text = opened + "/" + all;
	}

	public void SetStars(int level){
		for(int i = 0; i < Stars.Count; i++){
			// The first level stars are shown and the rest hidden. Level 2 with three stars shows
			// two, and a level of at least Stars.Count shows all of them.
			Stars[i].SetActive(i < level);
		}
	}
}
