/*
 * Handles a dating character button. CheckLoveEnergy shows the bubble when love energy is at or
 * above the max, unless Displayer.Hack is set, and records the current scale. OnClick stores the
 * chosen character, sends a tracking event and requests a date. On success it spends one phone
 * use, creates the date entity and loads the dating page through the loading scene.
 */
using UnityEngine;
using System;
using Assets.Script.Application.Controller;

public class DatingCharacterUIController
{
    /// <summary>
    /// The numeric CharacterID drives the mission and the request, while the string Character_ID
    /// goes to tracking.
    /// </summary>
    public int CharacterID;
    public string Character_ID;

    private DatingCharacterUIDisplayer Displayer;

    private Vector3 originScale;

    public DatingCharacterUIController (DatingCharacterUIDisplayer displayer)
    {
        this.Displayer = displayer;
    }

    public void CheckLoveEnergy ()
    {
        bool isBubbleEnable = FullLoveEnergy ();

        // When Hack is set, the bubble's active state is left unchanged.
        if (!Displayer.Hack) {
            NGUITools.SetActive (Displayer.bubble.gameObject, isBubbleEnable);
        }

        originScale = Displayer.transform.localScale;
    }

    public void OnClick ()
    {
        // DatingBarUIController later reads this id to find the dating record.
        MissionDataInfor.DatingMission_CharacterID = CharacterID;

        WWWTrackNet.Instance.character_id = Character_ID;
        WWWTrackNet.Instance.goDateRequest(WWWModel.eventID_Date);

        RequestDatingService service = new RequestDatingService (CharacterID);

        service.RequestServ (delegate (bool success) {
            // On failure, an error dialog is shown and nothing is spent or loaded.
            if (!success) {
                BaseDialogFactory factory = new BaseDialogFactory ("要求約會失敗", string.Empty);
                factory.CreateDialog ();

                return;
            }

            // Decremented only after a successful request.
            UserRecordInfo.PhoneSum --;

            RandomCreateDatingService entityService = new RandomCreateDatingService ();

            entityService.CreateEntity ();

            LoadScene ("DatingPage");
        });
    }

    /// <summary>
    /// 檢查精力是否是滿的
    /// </summary>
    /// <returns></returns>
    private bool FullLoveEnergy ()
    {
        PlayerDataDAO playerDataDAO = DAOFactory.GetProxyDAO (ProxyDAOType.PlayerData) as PlayerDataDAO;

        int nowEnergy = playerDataDAO.PlayerData.loveEnergy;
        int maxEnergy = LoveEnergyController.MaxEnergy;
        
        // Uses greater-or-equal, so energy above the max also counts as full.
        bool full = nowEnergy >= maxEnergy;

        return full;
    }

    private void FreakShrinking ()
    {
        Vector3 scale = originScale;

        // The integer Range excludes its max, so the y offset is -0.2, 0 or 0.2, and the x offset
        // runs from -0.2 to 0.6 in 0.2 steps.
        scale.y *= originScale.y + (UnityEngine.Random.Range (-1, 2) * 0.2f);
        scale.x *= originScale.x + (UnityEngine.Random.Range (-1, 5) * 0.2f);

        // The finish callback calls this method again, so once started the scale keeps re-tweening
        // every 0.25 seconds.
        TweenScale.Begin (Displayer.gameObject, 0.25f, scale).SetOnFinished (FreakShrinking);
    }

    private void LoadScene (string name)
    {
        // The target name is left in SceneInfo, and the LoadingPage scene is loaded instead of the
        // target.
        SceneInfo.LoadNextScene = name;
        Application.LoadLevel ("LoadingPage");
    }
}
