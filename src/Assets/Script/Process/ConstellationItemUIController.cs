/*
 * A single constellation button. It holds its constellation data, shows its sprite and name, and
 * shows the outline and name only while state is true. A click selects it and passes it to the
 * callback given in Init, which ChoseConstellationController uses to deselect the previous item.
 */
using Assets.Script.DataAccess.DataStruct;
using System;

using UnityEngine;
using Assets.Script.DataAccess;

public class ConstellationItemUIController : MonoBehaviour{
    #region Property
    public ConstellationItemUI constellationUI;
    private Constellation constellationData;
    private Action<ConstellationItemUIController> onClickEvent;
    #endregion

    #region MonoBehaviour behavior

    private void Awake() {
        // Every item starts unselected.
        state = false;
    }
    #endregion

    #region 屬性
    /// <summary>
    /// UI所處於狀態，默認為false，true代表按下時的顯示情形。
    /// 顯示情形請參考ConstellationItemUI。
    /// </summary>
    public bool state { get; set; }
    public Constellation ConstellationData {
        get { return constellationData; }
    }
    #endregion

    #region 方法
    public void Init(Constellation data, Action<ConstellationItemUIController> clickEvent) {
        this.constellationData = data;
        this.onClickEvent = clickEvent;

        // Init must run before any click, since RefreshUI reads constellationData.
        RefreshUI();
    }

    public void OnClickConstellation() {
        state = true;
        RefreshUI();

        // The item redraws as selected before the callback runs, so the callback sees state
        // already true.
        if (onClickEvent != null)
            onClickEvent(this);
    }

    public void RefreshUI() {
        constellationUI.SetConstellationButton(constellationData.spriteName);
        constellationUI.SetConstellationName(constellationData.Name); 
        constellationUI.EnableOutLine(state);
        constellationUI.EnableName(state);
    }
    #endregion
}
