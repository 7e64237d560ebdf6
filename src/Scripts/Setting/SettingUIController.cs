/*
 * Hosts the settings panel. On Start it seeds the music, sound-effect and notification switches
 * from UserRecordInfo and the player-data proxy DAO. Its buttons either open one of two dictionary
 * dialogs or just close the panel. Every button handler invokes the optional ObjOnDestroy callback
 * and then destroys this panel's GameObject.
 */
using UnityEngine;
using Assets.Script.DataAccess;
using Assets.Script;

public class SettingUIController : MonoBehaviour
{
    public SettingAudioController audtioController;

    public SettingAudioController audioEffectController;

    public SettingNotificationController notificationController;

    public SettingUI settingUI;

    void Start()
    {
        Init();
    }

    /// <summary>
    /// Set by whoever opens the panel to learn when it closes; it may stay null, and each handler
    /// checks for that.
    /// </summary>
    public System.Action ObjOnDestroy { get; set; }

    public void Init()
    {
        PlayerDataDAO playerDataDAO = (PlayerDataDAO)DAOFactory.GetProxyDAO(ProxyDAOType.PlayerData);

        audtioController.Init(UserRecordInfo.Audio);
        audioEffectController.Init(UserRecordInfo.AudioEffect);
        notificationController.Init(playerDataDAO.PlayerData.agreeNotification);
    }

    public void OnClickDictionaryCodeCreate()
    {
        // Dialog texts come from the static message-pattern table by fixed IDs, 153 and 154 here.
        StaticMessagePatternDAO messageDAO = (StaticMessagePatternDAO)DAOFactory.GetDAO(DAOType.MessagePattern);
        string testTitle = messageDAO.FindMessagePattern(153);
        string testDescription = messageDAO.FindMessagePattern(154);
        DictionaryInputDialogFactory dictionaryFactory = new DictionaryInputDialogFactory(testTitle, testDescription);
        dictionaryFactory.CreateDialog();
        // The dialog is created before this panel is destroyed, and ObjOnDestroy runs before
        // Destroy is requested.
        if (ObjOnDestroy != null)
        {
            ObjOnDestroy();
        }
        Destroy(gameObject);
    }

    public void OnClickExcuteDictionary()
    {
        StaticMessagePatternDAO messageDAO = (StaticMessagePatternDAO)DAOFactory.GetDAO(DAOType.MessagePattern);
        string testTitle = messageDAO.FindMessagePattern(144);
        string testDescription = messageDAO.FindMessagePattern(145);
        // A third pattern gives the relative URL that the guide dialog receives along with its
        // title and description.
        string urlRelative = messageDAO.FindMessagePattern(147);
        DictionaryGuideDialogFactory dictionaryFactory = new DictionaryGuideDialogFactory(testTitle, testDescription, urlRelative);
        dictionaryFactory.CreateDialog();
        if (ObjOnDestroy != null)
        {
            ObjOnDestroy();
        }
        Destroy(gameObject);
    }

    public void OnClickCancel()
    {
        if (ObjOnDestroy != null)
        {
            ObjOnDestroy();
        }
        Destroy(gameObject);
    }
}
