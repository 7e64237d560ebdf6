/*
 * Dresses a Spine skeleton model by turning cloth IDs into slot attachments. ModelDressUI is the
 * MonoBehaviour that holds the skeleton and does the raw attach and detach.
 * ModelDressingController, created in Awake, decides what is worn: it reads each cloth's
 * sprite_Large string of "slot:attachment" pairs, removes conflicting items before dressing,
 * records worn IDs in the CharacterCloth proxy DAO and puts on a default hair when none is worn. A
 * local player's model is dressed from the proxy DAO on Start; models with isLocalPlayer off are
 * not, and can be given a list through OutsideDataCloth.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class ModelDressUI : MonoBehaviour {
    public SkeletonRenderer model;
    public ModelDressingController dressingController;
    public bool isLocalPlayer = true;
    void Awake() {
        // The controller is created here, before Start, so it exists when Start or other scripts
        // call into it.
        dressingController = new ModelDressingController(this);
    }

    // Use this for initialization
    void Start() {
        if (isLocalPlayer) {
            dressingController.SuitUpAll();
        }
    }

    //外部手動刷新UI
    public void Refresh() {
        dressingController.UpdateAndDressProcedual();
    }

    //脫衣
    public void Doff(string slotName) {
        try {
            // Spine's FindSlot returns null for an unknown name; the resulting exception is only
            // logged and the model stays unchanged.
            Spine.Slot slot = model.skeleton.FindSlot(slotName);
            slot.Attachment = null;
        } catch (Exception e) {
            Debug.LogWarning(e);
        }
    }

    //穿衣
    public void SetDressing(string slotName, string attachmentName) {
        try {             
            model.skeleton.SetAttachment(slotName, attachmentName);
            // After a successful attach the "error" slot is cleared. On failure the catch puts the
            // "error" attachment in that slot instead, so a bad slot or attachment name shows on
            // the model.
            model.skeleton.SetAttachment("error", null);
        } catch (Exception e) {
            Debug.LogWarning("SlotName: " + slotName + " AttachmentName: " + attachmentName + "\n" + e);
            model.skeleton.SetAttachment("error", "error");
        }
    }

    public void ClearAllSlotAttachment() {
        foreach (Spine.Slot slot in model.skeleton.Slots) {
            // The slot named "Model" keeps its attachment; every other slot is emptied.
            if (slot.Data.Name != "Model")
                slot.Attachment = null;
        }
    }

    public void DoffAllClickEvent() {
        dressingController.DoffAllCloth();
    }

    public void Show() {
        model.GetComponent<MeshRenderer>().enabled = true;
    }

    public void Hide() {
        model.GetComponent<MeshRenderer>().enabled = false;
    }
}

/// <summary>
/// 試裝台上的Model穿脫控制
/// </summary>
public class ModelDressingController {
    public ModelDressUI modelDressUI;
    /// <summary>
    /// Cloth ID that is dressed when a cloth list contains no hair item.
    /// </summary>
    private static int DEFAULT_HAIR_ID = 71;
    /// <summary>
    /// 外部設定試裝清單
    /// </summary>
    /// <param name="clothList"></param>
    public void OutsideDataCloth(List<int> clothList) {
        // Replaces the tracked list with the IDs of clothList, so later conflict checks run
        // against them.
        dressingClothID.Clear();
        foreach (int id in clothList) {
            dressingClothID.Add(id);
        }

        ClothDAO dao = (ClothDAO)DAOFactory.GetDAO(DAOType.Cloth);
        foreach (int id in clothList) {
            ClothData data = dao.SearchCloth(id);
            if (data == null) continue;
            // OutsideDressUp only sets attachments: it does no conflict check and writes nothing
            // to the proxy DAO.
            OutsideDressUp(id);
        }

        bool haveHair = dao.HasWearingByType(ClothMainData.hair, clothList);
        if (!haveHair) {
            OutsideDressUp(DEFAULT_HAIR_ID);
        }
    }

    /// <summary>
    /// 刷新Player才會用的妝容
    /// </summary>
    public void Refresh() {
        modelDressUI.Refresh();
    }

    /// <summary>
    /// 換裝流程
    /// </summary>
    public void UpdateAndDressProcedual() {
        // Dresses at once from the proxy's current data, then again once RequestMainData calls
        // back.
        SuitUpAll();
        CharacterClothDAO proxyDAO = (CharacterClothDAO)DAOFactory.GetProxyDAO(ProxyDAOType.CharacterCloth);
        proxyDAO.RequestMainData(delegate(ProxyDAOBase dao) {
            SuitUpAll();
        });
    }

    public void SuitUpAll() {
            LoadPlayerDress();
            modelDressUI.Show();
    }

    public void LoadPlayerDress() {
        CharacterClothDAO proxyDAO = (CharacterClothDAO)DAOFactory.GetProxyDAO(ProxyDAOType.CharacterCloth);
        // beDressList is what gets dressed; clothingList becomes the list that conflict checks run
        // against.
        List<int> beDressList = proxyDAO.CharacterClothBefore();
        List<int> clothingList = proxyDAO.CharacterClothing();
        // dressingClothID now refers to the list CharacterClothing returned, not to a copy of it.
        dressingClothID = clothingList;
        foreach (int clothID in beDressList) {
            DressUp(clothID);
        }
        AddCheckedRecord(beDressList);
        // The proxy data is saved when the two lists differ in size after dressing.
        if (beDressList.Count != clothingList.Count) {
            proxyDAO.SaveData(null);
        }
    }

    public void CheckHairIsNull() {
        CharacterClothDAO proxyDAO = (CharacterClothDAO)DAOFactory.GetProxyDAO(ProxyDAOType.CharacterCloth);
        ClothDAO dao = (ClothDAO)DAOFactory.GetDAO(DAOType.Cloth);
        List<int> clothingList = proxyDAO.CharacterClothing();
        bool haveHair = dao.HasWearingByType(ClothMainData.hair, clothingList);
        if (!haveHair) {
            DressDefaultHair();
        }
    }

    public void DressDefaultHair() {
        // Uses the same value as DEFAULT_HAIR_ID, but through DressUp, so the conflict check runs
        // and the ID is recorded.
        DressUp(71);
    }

    //按下的感應事件
    public void ChangeCloth(int clothID) {
        CharacterClothDAO proxyDAO = (CharacterClothDAO)DAOFactory.GetProxyDAO(ProxyDAOType.CharacterCloth);
        ClothDAO dao = (ClothDAO)DAOFactory.GetDAO(DAOType.Cloth);
        ClothData data = dao.SearchCloth(clothID);
        if (data == null) {
            return;
        }

        //如果有穿在身上
        if (proxyDAO.HasCloth(clothID)) {
            //襪子和外套不能脫下
            if (data.typeID == 13 || data.typeID == 15) {
                CreateDialog("不能直接脫掉喔");
            } else {
                DoffCloth(clothID);
            }
        } else {
            ConflictClothCheck(data);
            //沒穿著則穿上服裝並記錄
            DressUp(clothID);
        }
        CheckHairIsNull();
        proxyDAO.DAONotifyObservers();
    }

    //更新已檢查服裝
    void AddCheckedRecord(List<int> clothID) {
        // Runs only for a player ID above zero; otherwise no cloth is marked as checked.
        if (UserRecordInfo.player.Playerid > 0) {
            CheckedDAO checkedDAO = (CheckedDAO)DAOFactory.GetDAO(DAOType.Checked);
            foreach (int id in clothID) {
                checkedDAO.CheckClothID(id);
            }
        }
    }
    //試裝衝突檢查
    private List<int> ConflictClothID;
    private List<int> dressingClothID;
    /// <summary>
    /// Collects each tracked item that clashes with cloth, doffs them all, then clears the scratch
    /// list. Example: dressing a type 4 item while a type 2 and a type 4 item are tracked doffs
    /// both, the type 4 by the same-type rule and the type 2 through ClothConflict.
    /// </summary>
    void ConflictClothCheck(ClothData cloth) {
        ClothDAO dao = (ClothDAO)DAOFactory.GetDAO(DAOType.Cloth);
        foreach (int id in dressingClothID) {           
            ClothData data = dao.SearchCloth(id);
            if (data == null) {
                continue;
            }

            //穿著者與試穿服裝相同部位

            if (data.typeID == cloth.typeID) {
                ConflictClothID.Add(id);
                continue;
            }

            //上下褲裙
            if(cloth.typeID == 4 || cloth.typeID == 2 || cloth.typeID == 3 ){
                ClothConflict( cloth.typeID, id );
                continue;
            }
        }
        //脫掉衝突服裝
        foreach(int id in ConflictClothID){
            DoffCloth(id);
        }

        ConflictClothID.Clear ();
    }

    /// <summary>
    /// Cross-type rule: a new type 4 clashes with worn types 2 and 3, and a new type 2 or 3 clashes
    /// with a worn type 4. Types 2 and 3 do not clash with each other here.
    /// </summary>
    void ClothConflict( int maintype, int sameclothid ){
        ClothDAO dao = (ClothDAO)DAOFactory.GetDAO(DAOType.Cloth);
        ClothData data = dao.SearchCloth ( sameclothid );
        //如果穿著為連身裙、短裙，為衝突
        if( maintype == 4){
            if( data.typeID == 2 || data.typeID == 3 )
                ConflictClothID.Add ( sameclothid);
        }
        //如果穿著為褲裙，短、上衣為衝突
        if( maintype == 2 || maintype == 3 ){
            if( data.typeID == 4 )
                ConflictClothID.Add( sameclothid );
        }
    }

    /// <summary>
    /// 衣服全脫
    /// </summary>
    public void DoffAllCloth() {
        ClothDAO dao = (ClothDAO)DAOFactory.GetDAO(DAOType.Cloth);
        CharacterClothDAO proxyDAO = (CharacterClothDAO)DAOFactory.GetProxyDAO(ProxyDAOType.CharacterCloth);
        List<int> clothingList = proxyDAO.CharacterClothing();        

        foreach (int id in clothingList) {
            ClothData data = dao.SearchCloth(id);
            if (data.typeID != 13 && data.typeID !=15)
                ConflictClothID.Add(id);
        }

        foreach (int id in ConflictClothID) {
            DoffCloth(id);
        }

        ConflictClothID.Clear();
        CheckHairIsNull();
        proxyDAO.DAONotifyObservers();
    }

    /// <summary>
    /// Checks ownership. An unowned ID is removed from the worn list and the proxy data is saved
    /// before false is returned.
    /// </summary>
    bool HavingThisCloth(int clothID) {
        HavingClothDAO havingClothDAO = (HavingClothDAO)DAOFactory.GetProxyDAO(ProxyDAOType.HavingCloth);
        CharacterClothDAO proxyDAO = (CharacterClothDAO)DAOFactory.GetProxyDAO(ProxyDAOType.CharacterCloth);

        bool HavingThisCloth = havingClothDAO.IsHavingCloth(clothID);
        if (!HavingThisCloth) {
            proxyDAO.RemoveNowClothID(clothID);
            proxyDAO.SaveData(null);
        }

        return HavingThisCloth;
    }

    //脫掉衣服
    public void DoffCloth(int clothID) {
        CharacterClothDAO proxyDAO = (CharacterClothDAO)DAOFactory.GetProxyDAO(ProxyDAOType.CharacterCloth);
        ClothDAO dao = (ClothDAO)DAOFactory.GetDAO(DAOType.Cloth);
        ClothData data = dao.SearchCloth(clothID);
        if (data == null) {
            return;
        }

        string clothSlotInfo = data.sprite_Large;
        string[] components = clothSlotInfo.Split(',');

        foreach (string component in components) {
            string[] slotAndAttachment = component.Split(':');
            if (slotAndAttachment.Length != 2)
                continue;
            string slotName = slotAndAttachment[0];
            modelDressUI.Doff(slotName);
        }

        proxyDAO.RemoveNowClothID(clothID);
    }

    /// <summary>
    /// Sets the attachments of one cloth with the same parsing as DressUp, but without a conflict
    /// check or any record.
    /// </summary>
    public void OutsideDressUp(int clothID) {
        ClothDAO clothDAO = (ClothDAO)DAOFactory.GetDAO(DAOType.Cloth);
        ClothData data = clothDAO.SearchCloth(clothID);
        if (data == null) {
            return;
        }


        string clothSlotInfo = data.sprite_Large;
        string[] components = clothSlotInfo.Split(',');

        foreach (string component in components) {
            string[] slotAndAttachment = component.Split(':');
            if (slotAndAttachment.Length != 2)
                continue;
            string slotName = slotAndAttachment[0];
            string attachmentName = slotAndAttachment[1];
            modelDressUI.SetDressing(slotName, attachmentName);
        }
    }

    /// <summary>
    /// Removes clashing items, sets every "slot:attachment" pair, then adds the ID to the proxy's
    /// worn list. For a model that is not the local player, the ID is also appended to
    /// dressingClothID, so the next DressUp checks conflicts against it.
    /// </summary>
    public void DressUp(int clothID) {
        CharacterClothDAO proxyDAO = (CharacterClothDAO)DAOFactory.GetProxyDAO(ProxyDAOType.CharacterCloth);
        ClothDAO dao = (ClothDAO)DAOFactory.GetDAO(DAOType.Cloth);
        ClothData data = dao.SearchCloth(clothID);
        if (data == null) {
            return;
        }

        ConflictClothCheck(data);

        string clothSlotInfo = data.sprite_Large;
        string[] components = clothSlotInfo.Split(',');

        foreach (string component in components) {
            string[] slotAndAttachment = component.Split(':');
            if (slotAndAttachment.Length != 2)
                continue;
            string slotName = slotAndAttachment[0];
            string attachmentName = slotAndAttachment[1];
            modelDressUI.SetDressing(slotName, attachmentName);
        }

        proxyDAO.AddNowClothID(clothID);
        if (!modelDressUI.isLocalPlayer) {
            dressingClothID.Add(clothID);
        }        
    }

    /// <summary>
    /// Returns the tracked list itself, so callers see later changes to it.
    /// </summary>
    public List<int> GetDressingCloth() {
        return dressingClothID;
    }

    /// <summary>
    /// Both lists start empty; ConflictClothCheck and OutsideDataCloth need them to be non-null.
    /// </summary>
    public ModelDressingController(ModelDressUI modelDressUI) {
        this.modelDressUI = modelDressUI;
        ConflictClothID = new List<int>();
        dressingClothID = new List<int>();
    }

    /// <summary>
    /// 試穿服裝穿衝突
    /// </summary>
    /// <param name="message">Message.</param>
    void CreateDialog(string message) {
        // The title is a single space; only the message carries text.
        AutoShutDownDialogFactory factory = new AutoShutDownDialogFactory(" ", message);
        factory.CreateDialog();
    }

}
