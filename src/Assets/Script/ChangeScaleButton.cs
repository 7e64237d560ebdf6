/*
 * Resizes the crop box from one of its edge handles. While the handle is held, the pointer's
 * travel each frame grows or shrinks the sprite equally on all sides and moves the four handles to
 * match, as long as ClipManager accepts the new size.
 */
using UnityEngine;

public class ChangeScaleButton : MonoBehaviour 
{
    public ClipManager clipManager;

    public bool isTop, isBottom, isLeft, isRight;
    public UISprite sprite;
    public Transform transTop, transBottom, transLeft, transRight;

    bool nowState = false;
    Vector2 v2TempMousePosition;
    
    void Awake()
    {
        GetComponent<UIEventListener>().onPress += onPress;
    }

    public void ResetInitPosition()
    {
        // 100 is half of the 200x200 size that ResetClip sets, so the handles sit on the box
        // edges.
        float dis = 100;

        transTop.localPosition = new Vector3(0, dis, 0);
        transBottom.localPosition = new Vector3(0, -dis, 0);
        transLeft.localPosition = new Vector3(-dis, 0, 0);
        transRight.localPosition = new Vector3(dis, 0, 0);
    }

    void Update()
    {
        if (!nowState) return;
        Vector2 mousePosition = GetMousePosition();

        int dir = 1;
        // Dragging a handle toward the centre shrinks the box; for example, moving the top handle
        // down makes dir -1. If no side flag is set, every drag grows the box.
        if (isTop && (mousePosition.y < v2TempMousePosition.y)) dir = -1;
        if (isBottom && (mousePosition.y > v2TempMousePosition.y)) dir = -1;
        if (isLeft && (mousePosition.x > v2TempMousePosition.x)) dir = -1;
        if (isRight && (mousePosition.x < v2TempMousePosition.x)) dir = -1;

        float offSet_Float = Vector2.Distance(v2TempMousePosition, mousePosition);
        v2TempMousePosition = mousePosition;

        // The cast truncates toward zero: an outward move of 10.7 becomes 10, which adds 20 to the
        // width and height and moves each handle out by 10.
        int offSet_Int = (int) (offSet_Float * dir);
        
        // check
        if (clipManager.CheckScale(offSet_Int) == false) return;

        sprite.width += (offSet_Int * 2);
        sprite.height += (offSet_Int * 2);

        transTop.localPosition += new Vector3(0, offSet_Int, 0);
        transBottom.localPosition += new Vector3(0, -offSet_Int, 0);
        transLeft.localPosition += new Vector3(-offSet_Int, 0, 0);
        transRight.localPosition += new Vector3(offSet_Int, 0, 0);
    }


    private void onPress(GameObject gobj, bool state) {
        nowState = state;
        v2TempMousePosition = GetMousePosition();
    }
    
    private Vector2 GetMousePosition() {
        float w = 720; // 使用中的設計寬度.
        float h = 1280;

        Vector2 temp = (Vector2)Camera.main.ScreenToViewportPoint(Input.mousePosition);
        temp.x *= w;
        temp.y *= h;

        return temp;
    }
}
