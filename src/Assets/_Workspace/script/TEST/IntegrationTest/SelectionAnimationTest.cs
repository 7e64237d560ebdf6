/*
 * Runs the award drop animation on a copy of the assigned loader. It counts objects tagged
 * FullHeart at one second and again at four seconds, and sets assertMessage to Finished when the
 * animation completes. FakeClickEvent lets a test advance a paused animation.
 */
using UnityEngine;
using Assets.Script.DataAccess;

public class SelectionAnimationTest : MonoBehaviour 
{
    public AwardDropLoader awardDropLoader;
    public int heartAmount;
    public string assertMessage;

	// Use this for initialization
	void Start () 
    {
        assertMessage = "NotFinished";
        OutfitMissionReward mockData = CreateFakeData();

        // The loader object is cloned and the field is then pointed at the clone. FakeClickEvent
        // and the later calls therefore act on the instance that is actually playing.
        GameObject uiObj = Instantiate(awardDropLoader.gameObject) as GameObject;
        SetTransform(uiObj);
        awardDropLoader = uiObj.GetComponent<AwardDropLoader>();
        awardDropLoader.SetRewardData(mockData.rewards);
        awardDropLoader.StartRewardAnimation(OnAwardShowFinished);

        // Both delayed calls overwrite heartAmount, so any value read after four seconds is the
        // later count.
        Invoke("SearchHearts", 1f);
        Invoke("SearchReward", 4f);
	}

    public void FakeClickEvent()
    {
        awardDropLoader.ContinuePlay();
    }

    private void OnAwardShowFinished()
    {
        assertMessage = "Finished";
    }

    private void SetTransform(GameObject targetUI) {
        UIRoot ngui = GameObject.FindObjectOfType(typeof(UIRoot)) as UIRoot;
        targetUI.transform.parent = ngui.transform;
        targetUI.transform.localScale = Vector3.one;
        // Position is set in world space after reparenting under the UIRoot, while scale is set in
        // local space.
        targetUI.transform.position = Vector3.zero;
    }

    private void SearchHearts()
    {
        GameObject[] hearts = GameObject.FindGameObjectsWithTag("FullHeart");
        heartAmount = hearts.Length;
    }

    private void SearchReward()
    {
        GameObject[] hearts = GameObject.FindGameObjectsWithTag("FullHeart");
        heartAmount = hearts.Length;
    }

    private OutfitMissionReward CreateFakeData()
    {
        // Score 2 and two rewards, each with amount 1. The first reward leaves itemID at its
        // default value.
        return new OutfitMissionReward()
        {
            score = 2,
            rewards = new Reward[]
            {
                new Reward() 
                {
                    amount = 1
                },
                new Reward()
                {
                    itemID = 1,
                    amount = 1
                }
            }
        };
    }
}
