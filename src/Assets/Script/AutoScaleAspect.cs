/*
 * In the Windows editor only, releasing the right mouse button or ending the first touch resizes
 * this camera's viewport to a centred area with a 1:2 width-to-height ratio, leaving bars around
 * it.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class AutoScaleAspect : MonoBehaviour 
{
    public static float DefaultWidth = 720;
    void Update () 
    {
	    if (Application.platform == RuntimePlatform.WindowsEditor)
        {
            if (Input.GetMouseButtonUp(1))
            {
                ChangeAspect();
            }
            if (Input.touchCount > 0 && Input.touches[0].phase == TouchPhase.Ended)
            {
                ChangeAspect();
            }
        }
	}

    void ChangeAspect()
    {
        float ratio = 0.5f;
        
        float currentRatio = (float)Screen.width / Screen.height;
        // Example: 720x1280 gives 0.5625 and scale 1.125, so the width becomes about 0.889 with x
        // about 0.056, leaving side bars. 720x1600 gives scale 0.9, so height 0.9 and y 0.05,
        // leaving top and bottom bars.
        float scale = currentRatio / ratio;
        Camera cam = GetComponent<Camera>();
        
        // 纵向拉伸黑边
        if (scale < 1) 
        {
            Rect rect = cam.rect; 
            rect.width = 1f;
            rect.height = scale;
            rect.x = 0f;
            rect.y = ((1 - scale) / 2);
            cam.rect = rect;
        }
        // 横向拉伸黑边
        else 
        {
            float tScale = 1 / scale;
            Rect rect = cam.rect;
            rect.width = tScale;
            rect.height = 1f;
            rect.x = ((1 - tScale) / 2);
            rect.y = 0f;
            cam.rect = rect;
        }
    }
}
