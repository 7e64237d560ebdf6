/*
 * Stacks items in one column: item i gets y = -height x i, so a height of 100 puts the third item
 * at -200, and x and z are left unchanged.
 */
using UnityEngine;

public class SingleAlignService : VirtualAlignService
{
    public SingleAlignService() { }

    public override void Align(float factor = 0)
    {
        for (int i = 0; i < objList.Count; i++)
        {
            Transform t = objList[i];

            Vector3 trans = t.transform.localPosition;
            trans.y = height * i * -1;
            t.transform.localPosition = trans;
        }
    }
}
