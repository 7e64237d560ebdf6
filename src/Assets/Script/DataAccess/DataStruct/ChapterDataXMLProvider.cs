/*
 * Supplies one chapter's mission data and its dialog: the constructor looks up the chapter's talk
 * stage, loads the text asset at the stage's ContentPath from Resources and parses it as XML, and
 * GetDialogContent returns the parsed markup.
 */
using Assets.Script.DataAccess;
using System.Xml;
using UnityEngine;

public class ChapterDataXMLProvider : IChapterDataProvider
{
    private StoryOutfitMission ChapterData;

    private XmlDocument XmlDoc;

    public ChapterDataXMLProvider(StoryOutfitMission chapterData)
    {
        if (chapterData == null)
        {
            // With null input both fields stay null, and GetDialogContent then throws
            // NullReferenceException.
            return;
        }
        this.ChapterData = chapterData;

        TalkStageDAO talkStageDAO = DAOFactory.GetDAO(DAOType.TalkStage) as TalkStageDAO;
        var talkContent = talkStageDAO.FindTalkStage(chapterData.TalkID);

        // Resources.Load returns null when no asset exists at the path, and the cast then leaves
        // textAsset null, so reading its text throws.
        TextAsset textAsset = Resources.Load(talkContent.ContentPath) as TextAsset;
        this.XmlDoc = new XmlDocument();
        // With no resolver, external DTDs or entities named in the text are not fetched while
        // loading.
        this.XmlDoc.XmlResolver = null;
        this.XmlDoc.LoadXml(textAsset.text);
    }

    public string GetDialogContent()
    {
        return this.XmlDoc.InnerXml;
    }

    public StoryOutfitMission GetChapterData()
    {
        return this.ChapterData;
    }
}
