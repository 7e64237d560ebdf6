/*
 * Animates intimacy gained after a date. Init turns the gained amount into that many heart
 * objects, which fly to random spots inside the area marked by topLeft and bottomRight. Each
 * collected heart calls GetHeartEvent, which adds one to the shown experience, moves on to the
 * next level's requirement when the bar fills, and refreshes the bar. When no hearts remain, it
 * runs the completion callback. currentExp and maxExp start at -1, so the first RefreshUI loads
 * them from the dating record and the level table.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Assets.Script.DataAccess;
using Assets.Script.DataAccess.DataStruct;

public class DatingBarUIController : MonoBehaviour
{
    public GameObject heartObj;
    public Transform heartRoot;
    public Transform heartTarget;

    public Transform topLeft;

    public Transform bottomRight;

    public DatingBarUI datingBarUI;

    public DatingMissionController datingController;

    public CharacterControllerUI characterController;

    private DatingMissionReward missionReward;

    private List<HeartObjController> heartObjList;

    private PlayerDatingRecordDAO recordDAO;

    private IntimacyLevelDAO lvDAO;

    /// <summary>
    /// A value of -1 means not loaded yet; RefreshUI then fills it from the record's intimacy.
    /// </summary>
    private int currentExp = -1;

    private int maxExp = -1;

    private Action onComplete;

    public Vector3 TopLeftPos {
        get {
            return topLeft.localPosition;
        }
    }

    public Vector3 BottomRight {
        get {
            return bottomRight.localPosition;
        }
    }

    private bool isInit;

    #region iOS method

    private void Awake ()
    {
        heartObjList = new List<HeartObjController> ();

        recordDAO = DAOFactory.GetProxyDAO (ProxyDAOType.PlayerDating) as PlayerDatingRecordDAO;

        lvDAO = DAOFactory.GetDAO (DAOType.IntimacyLevel) as IntimacyLevelDAO;

        isInit = false;
    }

    #endregion

    public void Init (DatingMissionReward reward, Action onFinished)
    {
        // isInit makes later calls do nothing, so the reward and callback are fixed by the first
        // call.
        if (!isInit) {
            isInit = true;

            missionReward = reward;
            onComplete = onFinished;

            // For example, intimacy going from 40 to 43 gives three hearts. A zero or negative
            // gain skips the bar and completes at once.
            int expCount = missionReward.Intimacy_after - missionReward.Intimacy_before;

            if (expCount > 0) {
                datingBarUI.SetDatingBarActive (true);
                characterController.ShowCharacter (2);
                CreateHeartObj (expCount);

                RefreshUI ();
            } else {
                if (onComplete != null) {
                    onComplete ();
                }
            }
        }
    }

    private void CreateHeartObj (int count)
    {
        // Counting from 1 to count inclusive creates exactly count hearts.
        for (int i = 1; i <= count; i++) {
            GameObject heart = Instantiate (heartObj) as GameObject;

            // Runs before the scale is read two lines below, so the start animation receives the
            // reset 0.01 scale.
            SetHeartOrginTransform (heart.transform);

            HeartObjController controller = heart.GetComponent<HeartObjController> ();

            controller.InitGetHeartAnimation (GetHeartEvent);
            controller.InitStartHeartAnimation (RandomPos (), heart.transform.localScale);

            heartObjList.Add (controller);
        }
    }

    private Vector3 RandomPos ()
    {
        int x = randbit ((int)TopLeftPos.x, (int)BottomRight.x);
        // Bottom is the lower bound for y because top has the higher local y.
        int y = randbit ((int)BottomRight.y, (int)TopLeftPos.y);

        Vector3 pos = new Vector3 (x, y, 0);

        return pos;
    }

    public int randbit (int minvaule, int maxvaule)
    {
        // Each call seeds a fresh Random from a new GUID hash. Next excludes maxvaule, so the
        // result lies in [minvaule, maxvaule).
        System.Random ran = new System.Random (Guid.NewGuid().GetHashCode());

        int R = ran.Next (minvaule, maxvaule);

        return R;
    }

    private void SetHeartOrginTransform (Transform target)
    {
        target.parent = heartRoot;
        target.localPosition = Vector3.zero;
        target.localScale = new Vector3 (0.01f, 0.01f, 1.0f);
    }

    private void GetHeartEvent (HeartObjController controller)
    {
        currentExp++;

        heartObjList.Remove (controller);

        Destroy (controller.gameObject);

        // When the requirement is reached, for example 99 + 1 = 100 of 100, experience resets to
        // 0. maxExp then becomes the next level's requirement, based on the level stored in the
        // record.
        if (currentExp == maxExp) {
            DatingData data = recordDAO.FindDatingRecord (MissionDataInfor.DatingMission_CharacterID);

            currentExp = 0;
            maxExp = lvDAO.FindNextLevelIntimacy (data.character_id, data.level);
        }

        datingBarUI.PlayGetEffect ();

        // RefreshUI sets the hint from the list after this heart has been removed, so the hint
        // hides with the last heart.
        RefreshUI ();

        // Completion fires only when the last heart is collected.
        if (heartObjList.Count <= 0) {
            if (onComplete != null) {
                onComplete ();
            }
        }
    }

    private void RefreshUI ()
    {
        DatingData data = recordDAO.FindDatingRecord (MissionDataInfor.DatingMission_CharacterID);

        if (currentExp < 0) {
            currentExp = data.intimacy;
        }

        if (maxExp < 0) {
            maxExp = lvDAO.FindLevelIntimacy (data.character_id, data.level);
        }

        string text = string.Format ("{0}/{1}", currentExp, maxExp);

        // The float casts give a fraction, for example 30/120 = 0.25.
        float barValue = (float)currentExp / (float)maxExp;

        datingBarUI.SetExpLabel (text);
        datingBarUI.SetDatingBar (barValue);

        datingBarUI.SetHintObjActive (heartObjList.Count > 0);
    }
}
