/*
 * Creates social outfit box items for the draggable camera view, choosing between prefabR and
 * prefabL by index and wiring each box to the view camera.
 */
using Assets.Script.DataAccess.DataStruct;
using System.Collections.Generic;
using UnityEngine;

public class CreateSocialOutfitBoxService : CreateItemBaseForCameraView<OutfitBoxDisplayer>
{

    private string PrefabRName = "SocialOutfitBoxPrefab_Right";
    private string PrefabLName = "SocialOutfitBoxPrefab_Left";
    private string PrefabName = "SocialOutfitBoxPrefab";

    public CreateSocialOutfitBoxService(GameObject root, UIDraggableCamera camera) : base(root, camera) { }

    /// <summary>
    /// A number of 0 or less creates nothing and returns an empty list.
    /// </summary>
    public override List<OutfitBoxDisplayer> CreateItem(int number)
    {
        var list = new List<OutfitBoxDisplayer>();

        GameObject prefabR = Resources.Load(GlobalResourcesPath.OutfitBoxPrefab + PrefabName) as GameObject;
        GameObject prefabL = Resources.Load(GlobalResourcesPath.OutfitBoxPrefab + PrefabName) as GameObject;
        for (var i = 0; i < number; i++)
        {
            GameObject box;
            // Even indices clone prefabR and odd ones clone prefabL, so a number of 3 gives R, L,
            // R.
            if (i % 2 == 0)
            {
                box = GameObject.Instantiate(prefabR) as GameObject;
            }
            else
            {
                box = GameObject.Instantiate(prefabL) as GameObject;
            }

            SetItemTransform(box);

            box.GetComponent<UIDragCamera>().draggableCamera = ViewCamera;
            // ItemList accumulates across calls; the returned list holds only the displayers made
            // in this call.
            this.ItemList.Add(box);
            list.Add(box.GetComponent<OutfitBoxDisplayer>());
        }

        return list;
    }
}
