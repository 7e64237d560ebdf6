/*
 * Keeps a list of cloth IDs, seeded with three fixed ones, and sends it to the model's dressing
 * controller. AddClothID looks up each new ID through the cloth DAO, removes listed cloths that
 * share its typeID, appends it, then sends the whole list.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Assets.Script.DataAccess;
using Assets.Script.DataAccess.DataStruct;

/// <summary>
/// 對於衣著介面能作用的物件。
/// </summary>
public class DressClothUIController {

    private DressClothUI DressClothUI;
    /// <summary>
    /// Changed in place and never reset, so additions carry over into later calls.
    /// </summary>
    private List<int> DefaultClothID;

    public DressClothUIController(DressClothUI displayer) {
        this.DressClothUI = displayer;
        DefaultClothID = new List<int>
        {
            70,
            71,
            239
        };

    }

    /// <summary>
    /// 從資料層取得預設衣服穿上去
    /// </summary>
    public void DressCloth() {
        ModelDressingController dressController = DressClothUI.ModelDressUI.dressingController;
        // With no controller, nothing is sent, but earlier list changes stay.
        if(dressController != null)
            dressController.OutsideDataCloth(DefaultClothID);//换上默认衣服
    }

    /// <summary>
    /// 除了三塊必定穿的衣甲之外，額外衣著。
    /// 此函示讓衣著進行更改控制物件內部成員。
    /// </summary>
    /// <param name="clothID"></param>
    public void AddClothID(List<int> clothID) {
        foreach (int ID in clothID) {
            CheckRepeatType(ID);
        }
        DressCloth();
    }


    /// <summary>
    /// 檢查部位衝突，若有衝突則以新穿戴為主，需將表單內的衣著
    /// </summary>
    /// <param name="clothID"></param>
    private void CheckRepeatType(int clothID) {
        ClothDAO dao = DAOFactory.GetDAO(DAOType.Cloth) as ClothDAO;
        ClothData cuurentCloth = dao.SearchCloth(clothID);
        // Looping over a copy lets entries be removed from the original without breaking the loop.
        List<int> clothList = DefaultClothID.ToList();
        foreach (int id in clothList) {//copy cuurent listID
            ClothData tempCloth = dao.SearchCloth(id);
            if (cuurentCloth.typeID == tempCloth.typeID) {//remove, then add below
                DefaultClothID.Remove(id);
            }
        }
        // If the new cloth shares a typeID with 71, the list 70, 71, 239 becomes 70, 239, new.
        DefaultClothID.Add(cuurentCloth.clothID);
    }
}
