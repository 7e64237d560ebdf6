/*
 * Handles the friend search page. Start fills in the invite text. The search button sends the
 * typed player ID, and the FB buttons open invite and share dialogs that report to FBManager's
 * FBInviteOnComplete.
 */
using UnityEngine;

public class FindPageUIController : MonoBehaviour
{
    public FindPageUI findPageUI;

	void Start () 
    {
        RefreshUI();
	}

    public void OnClickSearchFriend()
    {
        // Empty input sends nothing. int.Parse throws on text that is not a whole number within
        // Int32 range.
        if (findPageUI.findPlayIDInput.value != string.Empty)
        {
            RequestFindFriendService service = new RequestFindFriendService();
            int playId = int.Parse(findPageUI.findPlayIDInput.value);
            service.RequestFindFriend(playId);
        }
    }

    public void OnClickFBInvite()
    {
        FBAppInviteTool.CreateFBAppInviteDialog("FBManager", "FBInviteOnComplete");
    }

    public void OnClickFBShare()
    {
        FBAppInviteTool.CreateFBAppShareDialog("FBManager", "FBInviteOnComplete");
    }

    /// <summary>
    /// RefreshUI
    /// </summary>
    public void RefreshUI()
    {
        PlayerDataDAO playerDAO = DAOFactory.GetProxyDAO(ProxyDAOType.PlayerData) as PlayerDataDAO;
        StaticMessagePatternDAO messagePattern = DAOFactory.GetDAO(DAOType.MessagePattern) as StaticMessagePatternDAO;
        // The invite label is message pattern 107 with the player's invite_id filled into its
        // placeholder.
        string content = string.Format(messagePattern.FindMessagePattern(107),playerDAO.PlayerData.invite_id);
        findPageUI.SetInviteIDLabel(content);
        findPageUI.ClearInputContent();
    }
}
