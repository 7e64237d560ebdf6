/*
 * Splits one chapter's dialog text on '/' into sentences and steps through them with a cursor for
 * back and forth reading. LoadData takes the text from a provider, keeps it in a ChapterDialogData
 * and fills the sentence list; CurrentSentance, NextSentance and PrevSentance then move a shared
 * index over that list. SelectBeforeSentance rebuilds the log of everything shown before a given
 * sentence.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plain holder for one chapter's dialog; LoadData sets ChapterID to 0 and the raw content.
/// </summary>
public class ChapterDialogData {

    public int StoryID;
    public int ChapterID;
    public string DialogContent;
}

public class DialogDAO : IChapterContentDialogDAO
{
    public ChapterDialogData DilogData { get; private set; }

    /// <summary>
    /// Sentences in text order, filled by AnalysisData.
    /// </summary>
    List<string> Sentance;
    /// <summary>
    /// Cursor into Sentance, starting at 0 and moved by NextSentance and PrevSentance.
    /// </summary>
    int CurrentIdx;

    public DialogDAO()
    {
        Sentance = new List<string>();
        CurrentIdx = 0;
    }

    bool IChapterContentDialogDAO.IsFinalSentance()
    {
        // True once the cursor reaches the last index. With 3 sentences this holds at index 2;
        // with none, Count - 1 is -1, so it is already true at index 0.
        return CurrentIdx >= Sentance.Count - 1;
    }

    public void LoadData(IChapterDataProvider dataProvider)
    {
        DilogData = new ChapterDialogData();
        DilogData.ChapterID = 0;

        // The provider's content becomes the raw text that AnalysisData splits.
        DilogData.DialogContent = dataProvider.GetDialogContent();

        AnalysisData(DilogData.DialogContent);
    }

    void AnalysisData(string text)
    {
        // RemoveEmptyEntries drops blanks, so "a//b/" gives ["a", "b"]. Sentences are appended to
        // the existing list, which LoadData does not clear.
        string[] sentanceArray = text.Split("/".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

        for (int i = 0; i < sentanceArray.Length; i++)
        {
            Sentance.Add(sentanceArray[i]);
        }
    }

    public string CurrentSentance()
    {
        // An out-of-range index gives the exception message plus the index as text instead of
        // throwing.
        try { return Sentance[CurrentIdx]; }
        catch (ArgumentOutOfRangeException e) { return e.Message + ":" + CurrentIdx; }
    }


    public string NextSentance()
    {
        try
        {
            // The index moves before the read, so after a failed read it stays past the end and
            // later calls keep failing until PrevSentance brings it back.
            CurrentIdx += 1;
            return Sentance[CurrentIdx];
        }
        catch (ArgumentOutOfRangeException e)
        {
            return e.Message + ":" + CurrentIdx;
        }
    }

    public string PrevSentance()
    {
        try
        {
            // The index can drop below 0 here; the read then fails and the message text is
            // returned instead.
            CurrentIdx -= 1;
            return Sentance[CurrentIdx];
        }
        catch (ArgumentOutOfRangeException e)
        {
            return e.Message + ":" + CurrentIdx;
        }
    }

    public List<DiaryLogData> SelectBeforeSentance(string sentance)
    {
        List<DiaryLogData> result = new List<DiaryLogData>();
        // IndexOf finds the first equal sentence; on -1 the loop never runs, giving an empty log.
        int idx = Sentance.IndexOf(sentance);
        // Only sentences strictly before the match are logged. For ["a","b","c"] and "c", the log
        // holds "a" and "b".
        for (int i = 0; i < idx; i++)
        {
            DiaryLogData log = new DiaryLogData();
            log.Text = Sentance[i];
            result.Add(log);
        }
        return result;
    }
}
