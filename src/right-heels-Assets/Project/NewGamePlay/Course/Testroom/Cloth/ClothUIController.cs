/*
 * Drives one cloth entry in the testroom. It registers with the character-cloth proxy, so
 * UpdataVisual refreshes the chosen mark. It shows the cloth's item icon and dresses the model
 * through ModelDressUI. ShowClothMessage raises ShowMessage once more than interval seconds have
 * passed since a given time. ClothData must be set before any of these calls.
 */
using System;

public class ClothUIController : IObservVisual
{
    private string AtlasPath;

    private ClothUIDisplayer Displayer;

    public CharacterClothDAO CharacterClothDAO;

    public System.Action<int> ShowMessage;

    public ClothUIController(ClothUIDisplayer displayer)
    {
        this.Displayer = displayer;
        this.CharacterClothDAO = DAOFactory.GetProxyDAO(ProxyDAOType.CharacterCloth) as CharacterClothDAO;
        this.CharacterClothDAO.RegistObserver(this);
    }

    ~ClothUIController()
    {
        this.Displayer = null;
        this.ClothData = null;
        this.CharacterClothDAO = null;
    }

    public ClothData ClothData
    {
        get;
        set;
    }

    public void SetClothIcon()
    {
        ItemDAO itemDAO = DAOFactory.GetDAO(DAOType.Item) as ItemDAO;
        Displayer.SetClothIcon(itemDAO.FindItem(this.ClothData.itemID).icon);
    }

    public void WearCloth()
    {
        ModelDressUI modelDressUI = UnityEngine.Object.FindObjectOfType<ModelDressUI>();
        if (modelDressUI != null)
        {
            ModelDressingController modelDressCon = modelDressUI.dressingController;
            modelDressCon.ChangeCloth(this.ClothData.clothID);
        }
    }

    public bool ShowClothMessage(DateTime Time, float interval)
    {
        // Only seconds and milliseconds are used, and adding 60 before the modulo keeps the
        // difference positive across a minute boundary. For example, a start at 58.5 and a check
        // at 1.2 gives (1.2 - 58.5 + 60) % 60 = 2.7 seconds.
        float startTime = Time.Second + Time.Millisecond / 1000f;
        float endTime = DateTime.Now.Second + DateTime.Now.Millisecond / 1000f;
        float time = (endTime - startTime + 60f) % 60f;

        if (time > interval && this.ShowMessage != null)
        {
            this.ShowMessage(this.ClothData.clothID);
            // Returns false once the message has been raised. It returns true while still within
            // interval, or when no ShowMessage is set.
            return false;
        }
        return true;
    }

    public void UpdataVisual()
    {
        this.RefreshUI();
    }

    public void RefreshUI()
    {
        CharacterClothes characterClothes = this.CharacterClothDAO.CharacterCloth;

        bool flag = characterClothes.nowClothID.Find((int e) => {
            return e.Equals(this.ClothData.clothID);
        }) != 0;

        this.Displayer.SetChoseCloth(flag);
    }
}
