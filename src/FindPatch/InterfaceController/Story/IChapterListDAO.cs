/// <summary>
/// Loads chapter list data, then finds chapters by story, by ID or by index within a story, the
/// next chapter ID, and chapter counts.
/// </summary>
public interface IChapterListDAO
{
	void LoadData();
	StoryOutfitMissionList FindStoryDetailData(int storyid);
	StoryOutfitMission FindChapterListDetailData(int chapterid);
	StoryOutfitMission FindChapterDetailData(int storyid,int index);
	int NextChapterID(StoryOutfitMission CurrentChapter);
	int TotalChapter(int storyid);
}
