using UnityEngine;

public class DiaryStoryCoverSave  
{
    /// <summary>
    /// 取得目前觀看的故事並存起來
    /// </summary>
    /// <param name="DiaryStory"></param>
    public void StoryIDSave(int DiaryStory)
    {
        // Saves the story ID under the CurrentStory key and writes preferences to disk at once.
        PlayerPrefs.SetInt("CurrentStory", DiaryStory);
        PlayerPrefs.Save();
    }
}
