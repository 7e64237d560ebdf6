/*
 * Creates ten items under the center-on-child object. It then finds the centered item and its
 * neighbours once at the end of the first frame, and again after each drag ends. Awake builds the
 * items so they exist before Start hooks the drag event.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TestLoadImageController : MonoBehaviour
{
    private List<GameObject> LoadImages;
    public UIScrollView ScrollView;
    public UICenterOnChildWithSpeed CenterOnChild;
    private void Awake()
    {
        LoadImages = new List<GameObject>();
        CreateItem();
    }

    private void Start()
    {
        // The coroutine is started by its name string, so renaming WaitForFrame would stop it from
        // starting.
        StartCoroutine("WaitForFrame");
        ScrollView.onDragFinished = DragFinish;
    }

    private void DragFinish()
    {
        // Recentering before reading centeredObject makes the lookup use the item the view has
        // just settled on.
        CenterOnChild.Recenter();
        Debug.Log(CenterOnChild.centeredObject);
        PreloadImage(CenterOnChild.centeredObject);
    }

    private void CreateItem()
    {
        for (int i = 0; i < 10; i++)
        {
            GameObject outfitTemplete =
                Instantiate(Resources.Load(GlobalResourcesPath.OutfitBoxPrefab + "PlayerInfor")) as GameObject;
            SetTransform(outfitTemplete);
            // Names Item0 to Item9 follow creation order, which matches each item's index in
            // LoadImages.
            outfitTemplete.name = "Item" + i;
            LoadImages.Add(outfitTemplete);
        }
    }

    private void SetTransform(GameObject target)
    {
        target.transform.parent = CenterOnChild.transform;
        target.transform.localPosition = Vector3.zero;
        target.transform.localScale = Vector3.one;
    }

    private IEnumerator WaitForFrame()
    {
        yield return new WaitForEndOfFrame();
        PreloadImage(CenterOnChild.centeredObject);
    }

    private void PreloadImage(GameObject center)
    {
        //從列表中找到中心物件   
        int centerIndex = LoadImages.FindIndex(e => e.Equals(center));

        //找到左右兩邊的索引值
        int leftIndex = Math.Max(centerIndex - 1, 0);
        // Neighbour indices are clamped to the list bounds. Center 0 gives 0 and 1, and center 9
        // gives 8 and 9. An object not in the list gives -1, so both indices become 0.
        int rightIndex = Math.Min(centerIndex + 1, LoadImages.Count - 1);
    }
}
