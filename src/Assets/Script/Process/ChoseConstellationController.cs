/*
 * Sets up the constellation picker. The Inspector-assigned constellationObj holds one item
 * controller per constellation, and each item is paired by index with the DAO's fixed-order
 * constellation list. Item clicks report back here, which keeps a single item selected and exposes
 * it as CurrentConstellation for player creation.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Assets.Script.DataAccess;
using Assets.Script.DataAccess.DataStruct;

public class ChoseConstellationController : MonoBehaviour{
    #region 屬性
    //底下的星座圖，請不要用FindMonoBehaviour，因為會找到一堆東西。
    //请注意！！！底下必須放"所有"星座，當搜出來的不足以得到有十二個星座的reader會出錯！！
    public GameObject constellationObj;
    List<ConstellationItemUIController> controllerList;

    public ConstellationItemUIController CurrentConstellation { get; set; }
    #endregion

    #region Unity生命週期
    private void Awake() {
        controllerList = new List<ConstellationItemUIController>();
        // Items come in hierarchy order, which must match the order of the DAO's list.
        controllerList = constellationObj.GetComponentsInChildren<ConstellationItemUIController>().ToList();
    }

    private void Start() {
        InitConstellationController();
    }
    #endregion

    private void InitConstellationController() {
        //這裡顯示12星座，因為沒有佛洛依德搖號系統的原因，它的順序是固定的。
        ConstellationDAO dao = DAOFactory.GetDAO(DAOType.Constellation) as ConstellationDAO;
        ConstellationList allConstellation = dao.GetConstellationList();//取得固定順序的星座圖。

        //這個for loop裡面顯示的順序是由SQL提供的。
        for (int i = 0; i < controllerList.Count; i++) {
            controllerList[i].Init(allConstellation.allData[i], ChangeCurrentConstellation);
            // The i-th item gets the i-th entry, so allData needs at least as many entries as
            // there are items.
            controllerList[i].name += allConstellation.allData[i].Name;//因為順序是按照SQL提供的，所以可以在Inspector上面觀察星座對於prefab的名字。
        }
    }

    /// <summary>
    /// 按下的事件回傳函數，目的為切換CurrentConstellation
    /// </summary>
    /// <param name="controller"></param>
    private void ChangeCurrentConstellation(ConstellationItemUIController controller) {
        // Clicking the already selected item leaves it selected; a different previous selection is
        // switched off and redrawn.
        if (CurrentConstellation != null && CurrentConstellation != controller) {
            CurrentConstellation.state = false;
            CurrentConstellation.RefreshUI();
        }
        CurrentConstellation = controller;
    }
}
