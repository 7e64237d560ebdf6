/*
 * Fills one hanger page. Init clones a cloth entry per ClothData under transContent, gives each
 * its data and the info-message callback, then repositions the grid. The full list of cloth IDs is
 * kept so a message can open the info view at the cloth's overall position.
 */
using System.Collections.Generic;
using UnityEngine;

public class HangerUIController : MonoBehaviour
{
    public Transform transContent;

    public GameObject gobjCloth;

    public int Count;

    private List<int> listClothID;

    public void Init(List<ClothData> listClothData, List<int> listClothID)
    {
        this.listClothID = listClothID;

        foreach(ClothData data in listClothData)
        {
            GameObject clone = Instantiate(this.gobjCloth) as GameObject;
            clone.transform.SetParent(this.transContent);
            clone.transform.localPosition = Vector3.zero;
            clone.transform.localScale = Vector3.one;
            ClothUIDisplayer clothController = clone.GetComponent<ClothUIDisplayer>();
            clothController.ClothUIController.ClothData = data;
            clothController.ClothUIController.ShowMessage = ShowClothInforMessage;
            clone.GetComponent<NewClothUnchecker>().ClothData = data;
            
        }

        this.transContent.GetComponent<UIGrid>().Reposition();
    }

    private void ShowClothInforMessage(int clothID)
    {
        int index = this.listClothID.IndexOf(clothID);
        // IndexOf gives the cloth's position in the whole wardrobe list. The last argument is the
        // count of cloth displayers under this hanger.
        ClothesInfoService service = new ClothesInfoService(this.listClothID, index, GetComponentsInChildren<ClothUIDisplayer>().Length);
        service.LoadInfo();
    }
}
