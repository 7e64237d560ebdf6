/*
 * Wardrobe view whose controller, made in Awake, runs in Start in a fixed order: find the
 * background, produce the hangers, then set up the page controller.
 */
using UnityEngine;

/// <summary>
/// 衣櫃: 一種服裝類型的衣架頁面、頁面指示與滑動
/// </summary>
public class LocalWardrobeUI : MonoBehaviour
{
    public TweenSilderController SlideMaskController;

    public TestroomPageUIController TestroomPageUIController;

    public TweenPosition TweenPosition;

    public Transform HangerRoot;

    public LocalWardrobeUIController WardrobeUIController;

    void Awake()
    {
        this.WardrobeUIController = new LocalWardrobeUIController(this);
    }

    void Start()
    {
        this.WardrobeUIController.FindWardrobeUIBackground();
        this.WardrobeUIController.HangerProduce();
        this.WardrobeUIController.SetPageController();
    }
}
