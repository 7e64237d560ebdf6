/*
 * Runs the heart-collecting guide step. On Start it spawns hearts at random spots inside the
 * rectangle set by rangeTopLeft and rangeBottomRight, and shows experience as currentExp over
 * expMax. Each heart calls GetHeartEvent when its collect tween ends, which adds one experience,
 * refreshes the bar and removes the heart. Once none are left, the step links the next one and
 * destroys itself.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class HeartGuideUIController : BeginnerGuideLink
{
    public HeartGuideUI heartGuideUI;

    public GameObject heartObj;

    public Transform heartRoot;

    public Transform rangeTopLeft;

    public Transform rangeBottomRight;
    //愛心列表
    private List<HeartObjController> heartControllerList;
    

    //測試經驗假值區
    private int expMax = 100;
    private int currentExp = 10;
    private int heartMin = 10;
    private int heartMax = 20;

    public Vector3 TopLeftPos
    {
        get
        {
            return rangeTopLeft.localPosition;
        }
    }

    public Vector3 BottomRightPos
    {
        get
        {
            return rangeBottomRight.localPosition;
        }
    }

    private void Awake()
    {
        heartControllerList = new List<HeartObjController>();
    }

    private void Start()
    {
        Init();
    }

    public void Init()
    {
        CreateHeart();
        RefreshUI();
    }

    //創建愛心
    private void CreateHeart()
    {
        for (int i = 0; i < RandomCreateNumber(); i++)
        {
            GameObject copyObj = Instantiate(heartObj) as GameObject;
            GameObjectTool.SetGameObjetTransform(copyObj.transform, heartRoot);
            RandomPos(copyObj.transform);

            var controller = copyObj.GetComponent<HeartObjController>();
            // This is set after RandomPos, so the collect tween starts from the spawned position.
            controller.InitGetHeartAnimation(GetHeartEvent);
            heartControllerList.Add(controller);
        }
    }

    //隨機愛心數目
    private int RandomCreateNumber()
    {
        return randbit(heartMin, heartMax);
    }

    //隨機出現位置
    private void RandomPos(Transform target)
    {
        // x runs left to right and y bottom to top, so corners (-200, 300) and (200, -300) give x
        // in -200..199 and y in -300..299. Random.Next throws if the lower bound exceeds the
        // upper.
        float vecX = randbit((int)TopLeftPos.x, (int)BottomRightPos.x);
        float vecY = randbit((int)BottomRightPos.y, (int)TopLeftPos.y);
        Vector3 vec = new Vector3(vecX, vecY, 0);
        target.localPosition = vec;
    }

    //獲得愛心事件
    private void GetHeartEvent(HeartObjController heart)
    {
        currentExp++;
        heartGuideUI.PlayGetEffect();
        RefreshUI();

        heartControllerList.Remove(heart);
        Destroy(heart.gameObject);

        if (heartControllerList.Count <= 0)
        {
            LinkNextOne();
            Destroy(gameObject);
        }
    }

    //刷新UI
    private void RefreshUI()
    {
        string tipLabel = string.Empty;
        string expLabel = string.Format("{0}/{1}", currentExp, expMax);
        // At 10 of 100 the label reads "10/100" and the bar shows 0.1, and each heart collected
        // adds 0.01.
        float barSlide = (float)currentExp / (float)expMax;

        heartGuideUI.SetTipLabel(tipLabel);
        heartGuideUI.SetExpLabel(expLabel);
        heartGuideUI.SetBarSlider(barSlide);
    }

    //取得亂數
    public int randbit(int minvaule, int maxvaule)
    {
        System.Random rd = new System.Random(Guid.NewGuid().GetHashCode());
        int R = rd.Next(minvaule, maxvaule);

        return R;
    }
}
