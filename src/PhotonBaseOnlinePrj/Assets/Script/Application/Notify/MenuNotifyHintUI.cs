/*
 * Hides its hint object on Awake and toggles it on request; an unassigned hint is ignored.
 */
using UnityEngine;

public class MenuNotifyHintUI : MonoBehaviour
{
    public GameObject hint;

    private void Awake()
    {
        if (this.hint != null)
        {
            NGUITools.SetActive(this.hint, false);
        }
    }

    public void EnableHint(bool enableHint)
    {
        if (this.hint != null)
        {
            NGUITools.SetActive(this.hint, enableHint);
        }
    }
}
