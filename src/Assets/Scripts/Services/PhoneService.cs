/*
 * Shows an incoming-call phone UI. Construction instantiates the PhoneRoot prefab under the
 * scene's UIRoot and keeps its PhoneController. CallPhone later passes the completion callback to
 * that controller and fills in the caller name and photo, so the callback fires once the bar is
 * dragged to at least 0.8.
 */
using UnityEngine;
using System;

public class PhoneService
{
    private PhoneController PhoneController;
    private Action onFinished;

    public PhoneService(Action onFinished)
    {
        this.onFinished = onFinished;
        this.PhoneController = CreatePhoneObject().GetComponent<PhoneController>();
    }

    ~PhoneService()
    {
        this.PhoneController = null;
        this.onFinished = null;
    }

    public void CallPhone(int characterID)
    {
        if (PhoneController == null)
        {
            return;
        }
        PhoneController.onFinished = onFinished;

        SetPhone(characterID);
        
    }


    private GameObject CreatePhoneObject()
    {
        GameObject prefab = (GameObject)GameObject.Instantiate(Resources.Load(GlobalResourcesPath.StoryMissionPrefab + "PhoneRoot"));
        UIRoot UI_root = GameObject.FindObjectOfType<UIRoot>();
        prefab.transform.parent = UI_root.transform;
        // Reparenting keeps the world scale, so localScale is reset to one; a UIRoot must exist in
        // the scene.
        prefab.transform.localScale = Vector3.one;

        return prefab;
    }

    private void SetPhone(int characterID)
    {
        CharacterDAO DAO = DAOFactory.GetDAO(DAOType.Character) as CharacterDAO;
        CharacterData _data = DAO.FindCharacterDetail(characterID);

        // A character missing from CharacterDAO falls back to the placeholder from UseTempData,
        // and a PhoneIcon with no texture under PhonePhoto falls back to Phone0.
        if(_data == null)
        {
            _data =  UseTempData();
        }

        PhoneController.CharacterLabel.text = _data.Name;
        Texture photo = Resources.Load<Texture>(GlobalResourcesPath.PhonePhoto + _data.PhoneIcon);

        if(photo == null)
        {
            photo = Resources.Load<Texture>(GlobalResourcesPath.PhonePhoto + "Phone0");
        }
        

        PhoneController.photo.mainTexture = photo;
    }

    private CharacterData UseTempData()
    {
        CharacterData _data = new CharacterData()
        {
            Name = "私人號碼",
            PhoneIcon = "Phone0"
        };
        return _data;
    }
}
