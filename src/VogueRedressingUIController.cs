/*
 * Controls the re-dressing screen for the player's vogue entry. The constructor caches the request
 * data, and RefreshUI re-reads it to show the title, score and remaining count, then dresses the
 * model from the entry's saved cloth IDs. RedressingEvent opens the mission test room, hiding the
 * main menu and this UI until DressingCompelete restores them. With no count left it offers a
 * purchase dialog instead, and a successful purchase reloads the player and request DAOs.
 */
using Assets.Script.DataAccess;
using Assets.Script.DataAccess.DataStruct;
using System;
using System.Collections.Generic;
using UnityEngine;
using PL.Scene.VogueUI;

public class VogueRedressingUIController {
    private VogueRedressingUI VogueRedressingUI;
    private VogueRequestData VogueRequestData;
    public VogueRequestDataDAO VogueRequestDataDAO;

    public VogueRedressingUIController(VogueRedressingUI displayer) {
        VogueRequestDataDAO = DAOFactory.GetProxyDAO(ProxyDAOType.VogueRequest) as VogueRequestDataDAO;
        this.VogueRedressingUI = displayer;
        this.VogueRequestData = VogueRequestDataDAO.FindVogueRequestData();
    }

    ~VogueRedressingUIController() {
        this.VogueRedressingUI = null;
        this.VogueRequestData = null;
    }

    public void RefreshUI() {
        VogueRequestData = VogueRequestDataDAO.FindVogueRequestData();
        VogueDAO vogueDAO = DAOFactory.GetDAO(DAOType.Vogue) as VogueDAO;
        Vogue vogue = vogueDAO.FindVogue(VogueRequestData.VogueID);
        
        VogueRedressingUI.SetTitle(vogue.Title);
        VogueRedressingUI.SetIntegration(VogueRequestData.Integration);
        VogueRedressingUI.SetCount(VogueRequestData.Count);
        ModelDressCloth();
    }

    public void BackEvent() {
        GameObject.Destroy(this.VogueRedressingUI.gameObject);
    }

    public void RedressingEvent() { 
        // A count of zero or below means no re-dressing is left, so the purchase dialog is shown
        // instead.
        if(VogueRequestData.Count > 0)
        {
            LoadVogueTestroom();
        }
        else
        {
            ShowAddRedressingDialog();
        }
    }

    private void LoadVogueTestroom() {

        MainMenuUI.Ins.gameObject.SetActive(false);
        LoadVogueMissionService LoadService = new LoadVogueMissionService(VogueRequestData, DressingCompelete);
        LoadService.LoadVogueMissionController();
        VogueRedressingUI.transform.root.gameObject.SetActive(false);
    }

    private void DressingCompelete(bool success) {
        MainMenuUI.Ins.gameObject.SetActive(true);
        VogueRedressingUI.transform.root.gameObject.SetActive(true);

        // Dresses from the request data held since the last RefreshUI, whatever result the mission
        // reported.
        ModelDressCloth();
    }

    private void ModelDressCloth() {
        List<int> ClothID = SplitClothID();
        ModelDressingController modelDressingCtr = VogueRedressingUI.ModelDressUI.dressingController;
        modelDressingCtr.OutsideDataCloth(ClothID);
    }

    private void ShowAddRedressingDialog()
    {
        // The dialog text embeds the current remaining Count.
        string title = "剩餘穿搭次數：" + VogueRequestData.Count + "\n是否購買額外穿搭次數？";
        string content = "Tip：鑽石10顆：＋5次";
        BaseDialogFactory dailogFactory = new BaseDialogFactory(title, content, null, null, BuyRedressingCount);
        dailogFactory.CreateDialog();
    }

    private List<int> SplitClothID() {
        CharacterClothDAO characterClothDAO = DAOFactory.GetProxyDAO(ProxyDAOType.CharacterCloth) as CharacterClothDAO;
        List<int> ClothID = new List<int>();
        // The entry's cloth IDs are comma-separated and empty pieces are skipped, so "12,34,"
        // yields 12 and 34.
        string[] ClothIDStr = this.VogueRequestData.ClothID.Split(',');

        // The character's current cloth list is cleared and rebuilt from the same IDs, so it
        // matches the dressed model.
        characterClothDAO.CharacterCloth.nowClothID.Clear();
        foreach (string clothIDStr in ClothIDStr) {
            if (clothIDStr != string.Empty) {
                ClothID.Add(Convert.ToInt32(clothIDStr));
                characterClothDAO.AddNowClothID(Convert.ToInt32(clothIDStr));
            }
        }
        return ClothID;
    }

    private void BuyRedressingCount() {
        VogueRequestDataDAO vogueRequestDataDAO = (DAOFactory.GetProxyDAO(ProxyDAOType.VogueRequest) as VogueRequestDataDAO);
        vogueRequestDataDAO.BuyRedressingCount((bool success)=>{
            if (success)
            {
                List<ProxyDAOType> reLoadDAOList = new List<ProxyDAOType>();
                reLoadDAOList.Add(ProxyDAOType.PlayerData);
                reLoadDAOList.Add(ProxyDAOType.VogueRequest);
                // Player data and request data are reloaded together after a successful purchase;
                // with a null callback, this method does not refresh the screen itself.
                ReLoadDAOService.ReLoadDAOList(reLoadDAOList, null);
            }
            else
            {
                BaseDialogFactory dailogFactory = new BaseDialogFactory("購買失敗", string.Empty, null, null, null);
                dailogFactory.CreateDialog();
            }
        });

    }
}
