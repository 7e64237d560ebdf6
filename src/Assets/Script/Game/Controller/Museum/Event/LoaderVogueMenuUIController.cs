/*
 * Builds the previous-winner list. Each player record's vogue is looked up, the vogues are ordered
 * by EndTime with the latest first, and for each one the matching player record becomes a
 * PreviousWinner entry under the grid. Each entry is wired to the menu's drag camera and click
 * handler and added to the UI's PreviousWinnerList.
 */
using UnityEngine;
using System.Collections.Generic;
using Assets.Script.DataAccess.DataStruct;
using System.Linq;

public class LoaderVogueMenuUIController {    
    private LoaderVogueMenuUI loaderVogueMenuUI;
    private VogueDAO vogueDAO;
    public LoaderVogueMenuUIController(LoaderVogueMenuUI ui)
    {
        loaderVogueMenuUI = ui;
        vogueDAO = (VogueDAO)DAOFactory.GetDAO(DAOType.Vogue);
    }

    public void CreateUI()
    {
        List<VoguePlayerData> dataList = loaderVogueMenuUI.PlayerDataList;
        int count = 0;
        List<Vogue> voguedata = new List<Vogue>();
        foreach (VoguePlayerData data in dataList)
        {
            Vogue vogue = vogueDAO.FindVogue(data.VogueID);
            voguedata.Add(vogue);
        }
        voguedata = voguedata.OrderByDescending(e => e.EndTime).ToList();
        foreach (Vogue vogue in voguedata)
        {
            Vogue voguedata1 = vogue;
            // Find returns the first record with this VogueID, so two records sharing one ID both
            // show that first record.
            VoguePlayerData data = dataList.Find(e => e.VogueID.Equals(voguedata1.VogueID));
            if (data != null)
            {
                CreatePreviousObj(data, count);
                count++;
            }
        }
        
    }

    private void CreatePreviousObj(VoguePlayerData data, int count)
    {
        GameObject obj = Object.Instantiate(Resources.Load(GlobalResourcesPath.MuseumPrefab + "PreviousWinner")) as GameObject;
        obj.transform.parent = loaderVogueMenuUI.grid.gameObject.transform;
        // The z position drops by one per entry: 0, -1, -2, and so on.
        obj.transform.localPosition = new Vector3(0, 0, -count);
        obj.transform.localScale = Vector3.one;

        UIDragCamera comp = obj.GetComponent<UIDragCamera>();
        comp.draggableCamera = loaderVogueMenuUI.draggableCamera;        
        

        PreviousWinnerUI ui = obj.GetComponent<PreviousWinnerUI>();
        ui.Data = data;
        // Looks up the same vogue again to get its Image for the entry's sprite.
        Vogue vogue = vogueDAO.FindVogue(data.VogueID);
        ui.SetSprite(vogue.Image);        
        ui.onClick = loaderVogueMenuUI.onClilk;
        ui.DisplayModel();
        loaderVogueMenuUI.PreviousWinnerList.Add(ui);

    }

    ~LoaderVogueMenuUIController()
    {
        loaderVogueMenuUI = null;
        vogueDAO = null;
    }
}
