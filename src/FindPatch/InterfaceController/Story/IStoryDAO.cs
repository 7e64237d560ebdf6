/// <summary>
/// Story lookup: first, last, previous or next by ID, by ID, title, and total.
/// </summary>
public interface IStoryDAO
{
	StoryData First();
	StoryData Last();
	StoryData Prev(int storyID);
	StoryData Next(int storyID);
	StoryData FindStory(int storyID);
	string SearchTitle(int storyid);
	int TotalStory();
}
