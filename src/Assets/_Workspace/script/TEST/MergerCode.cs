/*
 * Holds a list of NGUI event delegates and runs all of them when UseMergerCode is called.
 */
using UnityEngine;
using System.Collections.Generic;

public class MergerCode : MonoBehaviour {
    public List<EventDelegate> onMergerCode = new List<EventDelegate>();

    public void UseMergerCode() {
        EventDelegate.Execute(onMergerCode);
    }
}
