/*
 * Lays items out in two columns with 10% horizontal and 5% vertical spacing. The whole grid shifts
 * left by 0.65 of a width, and odd items move down a further 200 units.
 */
using UnityEngine;

public class SquarAlignService : VirtualAlignService
{
    public SquarAlignService() { }

    public override void Align(float factor = 0)
    {
        Vector3 offset;
        float extraX = width * 0.1f;
        float extraY = height * 0.05f;

        for (int i = 0; i < objList.Count; i++)
        {
            Transform t = objList[i];
            Vector3 trans = t.transform.localPosition;

            // With width 200 and height 100, item 3 gets (220, -105), then the offset (-130, -200)
            // is added, ending at (90, -305).
            trans.x = i % 2 * (width + extraX);
            trans.y = (i / 2) * (height + extraY) * -1;

            if (i % 2 == 0)
            {
                offset = new Vector3(width * 0.65f * -1, 0.0f, 0.0f);
            }
            else
            {
                offset = new Vector3(width * 0.65f * -1, -200.0f, 0.0f);
            }

            t.transform.localPosition = offset + trans;
        }
    }

}
