/*
 * Theme entry view. It sets the name label, toggles the outline object, and loads the background
 * texture from an asset bundle by name, assigning it when the load calls back.
 */
using UnityEngine;

/// <summary>
/// 主題項目: 名稱, 選取外框, 主題背景圖
/// </summary>
public class ThemeItemUI : MonoBehaviour
{
	public UILabel themeName;
	public GameObject outLine;
	public UITexture themeImage;

	public void SetThemeName(string name)
	{
		themeName.text = name;
	}

	public void SetOutLine(bool enable)
	{
		outLine.SetActive(enable);
	}

	public void SetThemeImage(string name)
	{
		AssetBundleService.Load(name,
		(assets) =>
		{
			themeImage.mainTexture = assets.Background;
		});
	}
}
