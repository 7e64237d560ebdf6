/*
 * Switches the home button between its cash look and its back look. It swaps the UIButton's normal
 * and pressed sprites and the label text.
 */
using UnityEngine;

public class HomeButtonUI : MonoBehaviour
{

    private UIButton target;
    public UILabel label;
    public string cashSprite_n = "btn_011a";
    public string cashSprite_p = "btn_011b";
    public string backSprite_n = "btn_021a";
    public string backSprite_p = "btn_021b";

    void Awake()
    {
        // ChangeSprite relies on this reference, so ChangeSprite must not run before Awake.
        target = GetComponent<UIButton>();
    }

    public void ChangeSprite(bool isBack)
    {
        if (!isBack)
        {
            target.normalSprite = cashSprite_n;
            target.pressedSprite = cashSprite_p;
            label.text = "儲 值";
        }
        else
        {
            target.normalSprite = backSprite_n;
            target.pressedSprite = backSprite_p;
            label.text = "返 回";
        }
    }
}
