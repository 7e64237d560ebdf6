/*
 * Builds the friend-join mail rows for an NGUI scroll view the same way as the attachment list,
 * returning each instance's JoinFriendDisplayer in creation order.
 */
using System.Collections.Generic;
using UnityEngine;

public class CreateJoinFriendService : CreateItemBaseForScrollView<JoinFriendDisplayer>
{
    private string PrefabName = "JoinFriendMail";

    public CreateJoinFriendService(UIScrollView sv, GameObject root) : base(sv, root)
    {
    }

    public override List<JoinFriendDisplayer> CreateItem(int number)
    {
        var compList = new List<JoinFriendDisplayer>();
        var prefab = Resources.Load(GlobalResourcesPath.MailPrefab + PrefabName) as GameObject;
        var itemHeight = prefab.GetComponent<UISprite>().localSize.y;

        base.SetScrollView(itemHeight, number, false);
        

        for (int i = 0; i < number; i++)
        {
            var item = Object.Instantiate(prefab) as GameObject;
            SetItemTransform(item);

            compList.Add(item.GetComponent<JoinFriendDisplayer>());
        }

        // The grid gets the sprite height plus 10, e.g. a 120-high row gives 130, where the
        // attachment list passes the bare height.
        base.SetUIGrid(itemHeight + 10, new Vector3(0, 350, 0));

        return compList;
    }

}
