/*
 * Loads sentences from an IChapterDataProvider, then walks current, next and previous sentences,
 * checks for the last one, and selects diary log entries before a sentence.
 */
using System.Collections.Generic;

public interface IChapterContentDialogDAO
{
	void LoadData(IChapterDataProvider dataProvider);
	string CurrentSentance();
	string NextSentance();
	string PrevSentance();
	bool IsFinalSentance();
	List<DiaryLogData> SelectBeforeSentance(string sentance);
}
