/*
 * Shows or hides an ad button from the stored ad setting on Awake. On click it opens the ad
 * dialog, hides the button and has ADDAO save the enable time.
 */
using UnityEngine;

public class ADButtonController : MonoBehaviour
{

    // Use this for initialization
    void Awake()
    {
        ADDAO adDAO = DAOFactory.GetDAO(DAOType.AD) as ADDAO;
        bool isEnable = adDAO.IsEnableADButton();

        if (gameObject.activeSelf != isEnable)
        {
            gameObject.SetActive(isEnable);
        }
    }

    public void OnClickAD()
    {
        ADDialogService.Enable();
        gameObject.SetActive(false);

        ADDAO adDAO = DAOFactory.GetDAO(DAOType.AD) as ADDAO;
        adDAO.SaveEnableDateTime();
    }

}
