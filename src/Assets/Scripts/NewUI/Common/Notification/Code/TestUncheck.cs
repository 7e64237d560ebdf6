/*
 * Reports one unchecked item through the base override while hasUncheckEvent is true, otherwise
 * zero.
 */
using UnityEngine;

public class TestUncheck : UncheckNotifyBase
{
    public bool hasUncheckEvent = false;

    public override int UncheckStatistic()
    {
        if (hasUncheckEvent)
        {
            return 1;
        }
        else
        {
            return 0;
        }
    }
}
