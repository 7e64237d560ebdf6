/*
 * Handles the create-player form. The create button first checks that an icon, a constellation and
 * a non-blank name are chosen, showing a dialog for the first one missing. It then sends the
 * creation request with the chosen IDs and name. The result either stores the new player ID and
 * hands over to the link controller or shows an error dialog.
 */
using Assets.Script.DataAccess;
using Assets.Script.DataAccess.DataStruct;

using System;

using UnityEngine;

public class CreatePlayerController : MonoBehaviour {

    public PlayerIconController PlayerIconController;
    public ChoseConstellationController ConstellationController;
    
    public CreatePlayerLinkController createPlayerLinkController;

    public UIInput PlayerName;
    StaticMessagePatternDAO messagePatternDAO;

    void Awake() {
        messagePatternDAO = DAOFactory.GetDAO(DAOType.MessagePattern) as StaticMessagePatternDAO;
    }

    public void ClickCreateButton() {
        if (CreateDetailHasPrepared()) {
            // CurrentPlayerIcon and CurrentConstellation are non-null here because
            // CreateDetailHasPrepared checked them.
            int IconID = PlayerIconController.CurrentPlayerIcon.PlayerIconData.IconID;
            int ConstellationID = ConstellationController.CurrentConstellation.ConstellationData.ConstellationID;
            string playerName = PlayerName.value;

            RequestLoginService service = new RequestLoginService();
            service.RequestCreatePlayer(IconID, ConstellationID, playerName, RequestOnfinish);
        }

    }


    private void RequestOnfinish(CreatePlayerRequest state) {
        
        switch (state.createstate) {
            case CreatePlayerLink.CreatePlayerLinkSuccess:
                // The new ID is stored on the shared user record before the link controller is
                // told that creation finished.
                UserRecordInfo.player.Playerid = state.playerID;
                createPlayerLinkController.OnFinishCreated();
                break;
            // Missing-icon and missing-constellation results both show pattern 705; any other
            // state shows nothing.
            case CreatePlayerLink.PlayIconNull:
                CreateDialog(messagePatternDAO.FindMessagePattern(705));
                break;
            case CreatePlayerLink.ConstellationNull:
                CreateDialog(messagePatternDAO.FindMessagePattern(705));
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Checks run in order and stop at the first failure, so only one dialog appears: icon (702),
    /// then constellation (703), then a name that is empty or only spaces (704).
    /// </summary>
    private bool CreateDetailHasPrepared() {
        if (PlayerIconController.CurrentPlayerIcon == null) {
            CreateDialog(messagePatternDAO.FindMessagePattern(702));
            return false;
        }
        if (ConstellationController.CurrentConstellation == null) {
            CreateDialog(messagePatternDAO.FindMessagePattern(703));
            return false;
        }

        if (PlayerName.value.Trim() == String.Empty) {
            CreateDialog(messagePatternDAO.FindMessagePattern(704));
            return false;
        }
        return true;
    }

    private void CreateDialog(String message) {
        // A dialog with only the message and no callbacks.
        BaseDialogFactory fatory = new BaseDialogFactory(message, string.Empty, null, null, null);
        fatory.CreateDialog();
    }
}
