/*
 * Waits one second, sets the energy to add to 50, and starts the settlement animation with a
 * completion callback that does nothing.
 */
using UnityEngine;
using System.Collections;

public class LoveEnergySettlementTest : MonoBehaviour {

    public LoveEnergySettlementUI loveEnergySettlementUI;

	// Use this for initialization
	IEnumerator Start () {
        yield return new WaitForSeconds(1);
        loveEnergySettlementUI.SetAddEnergy(50);
        loveEnergySettlementUI.StartEnergyAnimation(()=> { return; });
	}
}
