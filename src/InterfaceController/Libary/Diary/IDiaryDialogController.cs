/*
 * Diary dialog controller that sets the current sentence and returns its diary log.
 */
using System.Collections.Generic;

public interface IDiaryDialogController
{
	void SetSentance(string text);
	List<DiaryLogData> GetCurrentDiaryLog();
}
