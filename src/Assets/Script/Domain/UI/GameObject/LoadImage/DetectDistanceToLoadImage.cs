/*
 * Loads a player icon only once its object is near the draggable view camera. Awake finds the
 * camera, Init stores the icon path, and Start makes the first distance check. LoadImage can be
 * called again later, and it loads at most once. Drags on this object are forwarded to
 * OnDragEvent.
 */
using System;
using UnityEngine;

public class DetectDistanceToLoadImage : MonoBehaviour
{
    /// <summary> load完成了嗎 </summary>
    private bool loadComplete = false;

    Transform cameraTransform;

    /// <summary> 兩個物件的最短距離若小於此值，觸發讀取圖片 </summary>
    public float interval;

	public LoadWWWTexture imageLoader;

    string iconPath;

    public Action OnDragEvent;

    void Awake()
    {
        // If no draggable camera exists in the scene, cameraTransform stays null and LoadImage
        // never loads.
        if (cameraTransform == null)
        {
            UIDraggableCamera viewCamera = GameObject.FindObjectOfType<UIDraggableCamera>();

            if (viewCamera == null)
            {
                return;
            }

            cameraTransform = viewCamera.transform;
        }
    }

    void Start()
    {
        LoadImage();
    }

    void OnDrag(Vector2 deltaPos)
    {
        if (OnDragEvent != null)
        {
            OnDragEvent();
        }
    }

	/// <summary>
	/// 給外部初始化參數
	/// </summary>
	/// <param name="loadPath">载入路径</param>
	public void Init(string loadPath)
    {
        this.iconPath = loadPath;
    }

	/// <summary>
	/// 讀取玩家圖像
	/// </summary>
	public void LoadImage()
    {
        // Without a camera the distance cannot be measured, so the method does nothing.
        if (cameraTransform == null)
        {
            return;
        }

		if (!loadComplete) 
        {
			//算出兩個物體的最短距離
			if (Math.Abs(cameraTransform.localPosition.y - this.transform.localPosition.y) < interval)
			{
				imageLoader.LoadImage(iconPath);
				// Setting the flag prevents repeated loads on later calls.
				loadComplete = true;
			}
		}
	}
}
