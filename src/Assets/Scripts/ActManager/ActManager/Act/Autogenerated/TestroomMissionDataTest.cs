/*
 * Seeds a StoryMissionController with hand-built data in Awake. It creates an "Entity" GameObject
 * holding a Talk-type ChapterListEntity, builds a tonality list and activates the controller's
 * parent. It then replaces the talk controller's ContentDAO with one wrapping the script from
 * CreateChapterContentList.
 */
using UnityEngine;

public class TestroomMissionDataTest : MonoBehaviour 
{
	public StoryMissionController diaryLevelController;
	void Awake ()
	{
		GameObject entity = new GameObject("Entity");
		ChapterListEntity chapterList = entity.AddComponent<ChapterListEntity>();
		chapterList.ChapterData = new StoryOutfitMission();
		chapterList.ChapterData.ChapterID = 0;
		chapterList.ChapterData.StoryID = 0;
		chapterList.ChapterData.TalkID = 1;
		chapterList.ChapterData.Type = ChapterType.Talk;
		
		OutifitMissionTonality tonality = new OutifitMissionTonality();
		tonality.tonalityID = 0;
		tonality.missionID = 1;
		OutfitMissionTonalityList list = new OutfitMissionTonalityList();
		list.allData.Add(tonality);

		diaryLevelController.transform.parent.gameObject.SetActive(true);
		TalkContentList talkContentList = CreateChapterContentList();
		diaryLevelController.TalkContentController.ContentDAO = new TalkContentDAO(talkContentList);

	}
	
	/// <summary>
	/// Returns two entries, both with Index 0: a Normal line by speaker 0 fading in over the
	/// "Scene" background, with avatar 0 unmasked in the left slot, then a Testroom command.
	/// </summary>
	TalkContentList CreateChapterContentList()
	{
		TalkContentList chapterContentList = new TalkContentList();
		TalkContent talkcontent = new TalkContent();
		talkcontent.Index = 0; 
		talkcontent.Type = TalkCommandType.Normal;
		talkcontent.BackgroundSprite =  "Scene";
		talkcontent.SceneEffect = TalkSceneEffectType.FadeIn;
		talkcontent.SpeakerID = 0;
		talkcontent.Text = "嗨嗨每個人，來穿衣服ㄅ";
		
		CharacterSlot charaSlot = new CharacterSlot();
		charaSlot.Mask = false;
		charaSlot.Slot = CharacterSlotPosition.Left;
		charaSlot.AvatarID = 0;
		talkcontent.CharacterSlot = charaSlot;
		talkcontent.EventID = -1;		
		chapterContentList.allData.Add(talkcontent);
		
		// A new object is required here; reusing the first one would add the same reference twice
		// and overwrite the first entry's Type.
		talkcontent = new TalkContent();
		talkcontent.Index = 0;
		talkcontent.Type = TalkCommandType.Testroom;
		chapterContentList.allData.Add(talkcontent);
		
		return chapterContentList;
	}
	
	void Start ()
	{
	}
}
