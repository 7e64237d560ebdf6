/*
 * Opens the ClothesInfo prefab under the scene's UIRoot and fills it with the stored cloth list
 * and index. It then binds the UI to the scene's TweenSilderController using Max, and finally
 * displays it.
 */
using UnityEngine;
using System.Collections.Generic;

public class ClothesInfoService
{
	private	List<int>	Cloths;
	private	int			Index;
	private	int			Max;
	
	public	ClothesInfoService(List<int> cloths, int index, int max)
	{
		Cloths	= cloths;
		Index	= index;
		Max		= max;
	}
	
	~ClothesInfoService()
	{
		Cloths				= null;
	}
	
	public	void	LoadInfo()
	{
		
		string				prefabPath	= GlobalResourcesPath.TestRoomPrefab + "ClothesInfo";
		// The instance is reparented after it is created. Unity keeps the world position when the
		// parent is set, so the scale is reset to one afterwards.
		GameObject			obj			= Object.Instantiate(Resources.Load(prefabPath)) as GameObject;
		obj.transform.parent		= Object.FindObjectOfType<UIRoot>().transform;
		obj.transform.localScale	= Vector3.one;
		
		ClothesInfoUI		clothInfo	= obj.GetComponent<ClothesInfoUI>();
		
		// SetData runs before BindWardrobeSlide and Display, so the UI already holds its data when
		// it is bound and shown.
		clothInfo.SetData(Cloths, Index, true);
		clothInfo.BindWardrobeSlide(UnityEngine.Object.FindObjectOfType<TweenSilderController>(), Max);
		clothInfo.Display();
	}
}
