/*
 * Shows a number through the attached SpriteNumber and destroys its own GameObject when Close is
 * called.
 */
using UnityEngine;

public class NumberAnimationController : MonoBehaviour {

    public SpriteNumber spriteNumber;

    public void SetNumber(int number)
    {
        spriteNumber.Init(number);
    }

    /// <summary>
    /// (動畫結束呼叫)刪除自己
    /// </summary>
    public void Close()
    {
        GameObject.Destroy(gameObject);
    } 
}
