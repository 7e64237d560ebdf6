/*
 * Drags the crop box. A press records the pointer, and each frame while held the object moves by
 * the pointer's change, with any axis that ClipManager rejects set to zero so the box can still
 * slide along an edge.
 */
using UnityEngine;

public class ChangePositionButton : MonoBehaviour 
{
    public ClipManager clipManager;

    bool nowState = false;
    Vector2 v2TempMousePosition;
    void Awake()
    {
        GetComponent<UIEventListener>().onPress += onPress;
    }

    void Update()
    {
        if (!nowState) return;

        Vector2 mousePosition = GetMousePosition();
        Vector3 offSet = mousePosition - v2TempMousePosition;

        // 檢查是否符合條件.
        if (clipManager.CheckMoveX(offSet) == false) offSet.x = 0;
        if (clipManager.CheckMoveY(offSet) == false) offSet.y = 0;

        transform.localPosition += offSet;
        v2TempMousePosition = mousePosition;
    }

    private void onPress(GameObject gobj, bool state)
    {
        nowState = state;
        v2TempMousePosition = GetMousePosition();
    }

    private Vector2 GetMousePosition() 
    {
        float w = 720; // 使用中的設計寬度.
        float h = 1280;

        // Viewport coordinates from 0 to 1 scaled to the 720x1280 design size; for example, (0.5,
        // 0.25) becomes (360, 320).
        Vector2 temp = (Vector2)Camera.main.ScreenToViewportPoint(Input.mousePosition);
        temp.x *= w;
        temp.y *= h;

        return temp;
    }
}
