/*
 * Supplies one chapter's data and its dialog content string to callers such as
 * IChapterContentDialogDAO.LoadData.
 */
using System.Xml.Schema;

public interface IChapterDataProvider
{
	StoryOutfitMission GetChapterData(); 
	string GetDialogContent();
}
