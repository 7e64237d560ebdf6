/*
 * Text dialog control: set the sentence, pause, resume, force play or wait, advance with a result
 * flag, and read the diary log.
 */
using System.Collections.Generic;

public interface ITextDialogController
	{
		void SetSentance(string text);
		
		
		void Pause();
		void Resume();
		
		  void ForcePlay();
    	  bool NextSentance();
    	  void ForceWait();
    	  List<DiaryLogData> GetCurrentDiaryLog();
	}
