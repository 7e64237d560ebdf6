/*
 * Shows a love-energy gain as an animation and a "+N" label. SetAddEnergy stores the amount, then
 * StartEnergyAnimation hands it to the child LoveEnergyController found in Awake. Step becomes 1
 * while the energy moves and 2 when the controller calls back.
 */
using Assets.Script.Application.Controller;
using UnityEngine;
using System;

public class LoveEnergySettlementUI : MonoBehaviour
{
    public TextLabelUI floatingLabel;
    private LoveEnergyController loveEnergyController;
    private int addValue = 0;
    private Action onFinished = null;

    private int step = 0;

    private void OnDestroy()
    {
        onFinished = null;
        loveEnergyController = null;
    }

    private void Awake()
    {
        loveEnergyController = GetComponentInChildren<LoveEnergyController>();
    }

    public void SetAddEnergy(int addValue)
    {
        this.addValue = addValue;
    }

    public void StartEnergyAnimation(Action onFinished)
    {
        this.onFinished = onFinished;
        step = 1;
        loveEnergyController.AddEnergy(addValue, OnEnergyMoveComplete);
        // The cast comes before the division, so 300 gives 300/600*100 = 50 and the label reads
        // "+50" rather than "+0" from integer division.
        float addPercent = (float) addValue/600*100f;
    
        floatingLabel.SetText("+"+Mathf.FloorToInt(addPercent));
    }

    private void OnEnergyMoveComplete()
    {
        step = 2;
    }

    public void OnClickEvent()
    {
      
    }

    private void InitNGUITransform(GameObject targetUI, Transform parentObj)
    {
        targetUI.transform.parent = parentObj;
        targetUI.transform.localScale = Vector3.one;
        targetUI.transform.position = Vector3.zero;
    }
}
