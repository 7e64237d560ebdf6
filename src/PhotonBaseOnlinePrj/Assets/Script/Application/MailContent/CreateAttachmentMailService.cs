/*
 * Builds the attachment mail rows for an NGUI scroll view: the row height is read from the
 * prefab's UISprite, the scroll view is sized for the requested count, and each instance's
 * AttachmentMailDisplayer is returned in creation order.
 */
using System.Collections.Generic;
using UnityEngine;

public class CreateAttachmentMailService : CreateItemBaseForScrollView<AttachmentMailDisplayer>
{
    private string PrefabName = "AttachmentMail";

    public CreateAttachmentMailService(UIScrollView sv, GameObject root) : base(sv, root)
    {

    }

    public override List<AttachmentMailDisplayer> CreateItem(int number)
    {
        var compList = new List<AttachmentMailDisplayer>();
        var prefab = Resources.Load(GlobalResourcesPath.MailPrefab + PrefabName) as GameObject;
        var itemHeight = prefab.GetComponent<UISprite>().localSize.y;

        base.SetScrollView(itemHeight, number, false);

        for (int i = 0; i < number; i++)
        {
            var item = Object.Instantiate(prefab) as GameObject;
            SetItemTransform(item);

            compList.Add(item.GetComponent<AttachmentMailDisplayer>());
        }

        // Grid layout runs after all rows exist; a count of zero still sizes and lays out the
        // empty view.
        base.SetUIGrid(itemHeight, new Vector3(0, 350, 0));

        return compList;
    }
}
