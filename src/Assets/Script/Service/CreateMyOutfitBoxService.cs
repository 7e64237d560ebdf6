/*
 * Creates outfit box items for the draggable camera view from one prefab, positioning each one and
 * wiring it to the view camera.
 */
using Assets.Script.DataAccess.DataStruct;
using System.Collections.Generic;
using UnityEngine;

public class CreateMyOutfitBoxService : CreateItemBaseForCameraView<OutfitBoxDisplayer>
{
    private string PrefabName = "MyOutfitBoxPrefab";

    public CreateMyOutfitBoxService(GameObject root, UIDraggableCamera camera) : base(root, camera) { }

    /// <summary>
    /// The prefab loads once, before the loop. ItemList keeps every box created across calls, while
    /// the returned list holds only this call's displayers; a number of 0 or less returns an empty
    /// list.
    /// </summary>
    public override List<OutfitBoxDisplayer> CreateItem(int number)
    {
        var list = new List<OutfitBoxDisplayer>();

        GameObject prefab = Resources.Load(GlobalResourcesPath.OutfitBoxPrefab + PrefabName) as GameObject;

        for (var i = 0; i < number; i++)
        {
            var box = GameObject.Instantiate(prefab) as GameObject;

            SetItemTransform(box);

            box.GetComponent<UIDragCamera>().draggableCamera = ViewCamera;
            this.ItemList.Add(box);
            list.Add(box.GetComponent<OutfitBoxDisplayer>());
        }


        return list;
    }
}
