/*
 * Drives a marquee for testing. Two fixed messages are queued at start. After ten seconds, one
 * random entry from a local list is queued every five seconds. Awake fills that list before Start
 * runs, so the list is ready before the repeating call begins.
 */
using UnityEngine;
using System.Collections.Generic;

public class MarqueeTest : MonoBehaviour {

    public MarqueeUI marqueeUI;
    private List<string> testStr;

    private void Awake() {
        testStr = new List<string>();
        testStr.Add("小傑:尬廣跟上 吵到抱歉！");
        testStr.Add("大頭:小傑幫我買飯");
        testStr.Add("吉祥物幹啥吃的一點用都沒有吉祥物幹啥吃的一點用都沒有吉祥物幹啥吃的一點用都沒有");
        testStr.Add("你是一隻豬");
        testStr.Add("玩家 小傑轉世 獲得海妖之刃(珍稀)");
        testStr.Add("玩家 小傑轉世 強化 邪魔之鐮 +10 成功！");
        testStr.Add(@"臣亮言：先帝創業未半，而中道崩殂。今天下三分，益州 疲弊，此誠危急存亡之秋也。然侍衛之臣，不懈於內；忠志之 士，忘身於外者，蓋追先帝之殊 ..");
        testStr.Add("大家完成每日任務了沒有呢?");
        testStr.Add("擺駕～～～～～～～～～～～～～～");
        testStr.Add("你還是一隻豬");
    }

	// Use this for initialization
	void Start () {
        marqueeUI.controller.AddMarquee("小傑:尬廣跟上 吵到抱歉");
        marqueeUI.controller.AddMarquee("我現在宣布天下第八次舞蹈大會正式開始！");
        InvokeRepeating("RandomMarquee", 10, 5);
	}

    private void RandomMarquee() {
        if (testStr.Count > 0) {
            // Random.Range with int arguments excludes the upper bound, so with ten entries the
            // index runs from 0 to 9. The Count check keeps an empty list from being indexed.
            string target = testStr[Random.Range(0, testStr.Count)];
            marqueeUI.controller.AddMarquee(target);
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
