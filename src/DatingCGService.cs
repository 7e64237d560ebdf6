/*
 * Builds the dating CG list screen for one character. LoadCGListUI instantiates the container
 * prefab and keeps it in cgListUI. It then reads that character's CG entries from the DatingCG DAO
 * and hands them to the container's controller before telling it to display. The character ID is
 * fixed at construction, so each instance serves one character.
 */
using Assets.Script.DataAccess;
using UnityEngine;
using System.Collections.Generic;

public class DatingCGService {
    private int characterID;
    public GameObject cgListUI;

    public DatingCGService(int characterID) {
        this.characterID = characterID;
    }

	~DatingCGService() {
        this.cgListUI = null;
	}

    public void LoadCGListUI() {
        Object cgListUIObj = Resources.Load(GlobalResourcesPath.UIPrefab + "DatingCGContainer");
        GameObject cgListContainer = GameObject.Instantiate(cgListUIObj) as GameObject;
        this.cgListUI = cgListContainer;
        cgListContainer.transform.localPosition = Vector3.zero;
        cgListContainer.transform.localScale = Vector3.one;

        DatingCGContainerController datingCGContainerController = cgListContainer.GetComponent<DatingCGContainerUI>().controller;
        DatingCGDAO datingSceneDAO = DAOFactory.GetDAO(DAOType.DatingCG) as DatingCGDAO;
        List<DatingCGData> datingCGList = datingSceneDAO.FindDateCGDataByRole(this.characterID);

        datingCGContainerController.SetCGData(datingCGList);
        datingCGContainerController.Display();
    }
}
