/*
 * Places items in a staggered two-column grid centred on x = 0 and sizes a box collider to cover
 * them. SetColliderMaskSize reads the positions that Align sets, so it belongs after Align.
 */
using System;
using UnityEngine;

public class StaggedAlignService : VirtualAlignService
{
    public StaggedAlignService() { }

    public override void Align(float factor = 0)
    {
        if (this.objList.Count > 0)
        {
            /* deploy the items under Root */
            for (int i = 0; i < objList.Count; i++)
            {
                float xDeploy = width / 2;
                float yDeploy = height;

                if (i % 2 == 0)
                {
                    // i / 2 is integer division, so items 2 and 3 share a row; with a height of
                    // 100, item 3 lands at y = -100 and item 2 at -100 plus factor.
                    float y = -(i / 2 * yDeploy) + factor;
                    objList[i].localPosition = new Vector3(-xDeploy, y, 0);
                }
                else
                {
                    float y = -(i / 2 * yDeploy);
                    objList[i].localPosition = new Vector3(xDeploy, y, 0);
                }
            }
        }
    }

    public void SetColliderMaskSize(BoxCollider mask, float factor)
    {
        double itemInRow = 2;
        double itemTotal = objList.Count;

        if (itemTotal > 0)
        {
            // With 5 items, a height of 100 and a factor of 10, ceil(5 / 2) gives 3 rows, so the
            // mask is 300 + 10 = 310 high and centred halfway between the first and last item's y.
            float maxH = Convert.ToInt32(Math.Ceiling(itemTotal / itemInRow) * height) + factor;
            float centerH = (objList[0].localPosition.y + objList[(int)itemTotal - 1].localPosition.y) / 2;
            mask.size = new Vector3(width * 2, maxH, 1);
            mask.center = new Vector3(0, centerH, 0);
        }
    }

}
