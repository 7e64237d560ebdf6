/*
 * Builds the reading-log lines for the talk dialog as NGUI color-tagged text. TextLogData walks
 * the current diary log of the scene's TalkDialogUI, adds a speaker header whenever the speaker
 * changes, and wraps each line in the text color from DiaryTextColorLogService.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class DiaryTextLogService {
    
    public TalkDialogUI Textlog;
    public List<DiaryLogTextData> textLogData;
    public DiaryTextColorLogService TextColor;
    /// <summary>
    /// Last speaker whose change was handled; starting at -1 makes the first entry count as a new
    /// speaker.
    /// </summary>
    public int nowid = -1;

    public DiaryTextLogService()
    {
        TextColor = new DiaryTextColorLogService();
        Textlog = GameObject.FindObjectOfType<TalkDialogUI>();
        textLogData = new List<DiaryLogTextData>();
    }

    public List<DiaryLogTextData> TextLogData()
    {
        if(Textlog == null)
        {
            Textlog = GameObject.FindObjectOfType<TalkDialogUI>();
        }
        CharacterDAO characterdao = DAOFactory.GetDAO(DAOType.Character) as CharacterDAO;  //找到character DAO
        if (Textlog.DialogController.GetCurrentDiaryLog().Count != 0)
        {
            int order = 0;
            foreach (var LogData in Textlog.DialogController.GetCurrentDiaryLog())  //所有背景日記
            {
                // Entries with empty text are skipped and do not change the speaker.
                if (LogData.Text != string.Empty)
                {
                    #region 取出物件資料
                    int characterID = LogData.CharacterID;
                    string DiaryText = LogData.Text;
                    SpeakType modelSort = characterdao.FindSort(characterID);
                    string modelName = characterdao.FindName(characterID);

                    #endregion

                    #region 更改顏色
                    string AsideLogRGB = TextColor.ColorData().Find(e => e.speakType.Equals(SpeakType.Aside)).Color;
                    string TextLogRGB = TextColor.TextColorData();
                    // Empty colors, as before LogColorController has started, fall back to 000000.
                    if (TextLogRGB == string.Empty)
                    {
                        TextLogRGB = "000000";
                    }
                    if(AsideLogRGB == string.Empty)
                    {
                        AsideLogRGB = "000000";
                    }

                    // Example: A says hi, A says yo, then B says ok, with A and B not asides. The
                    // result is A's name header, hi, yo, an empty aside-colored separator line,
                    // B's name header, then ok. The separator is skipped before the first header
                    // of a call, and aside speakers get no header.
                    if (nowid != characterID)
                    {
                        if(order != 0){
                            textLogData.Add(new DiaryLogTextData() { Text = "[" + AsideLogRGB + "][-]" });
                        }else{
                            order++;
                        }
                        string LogRGB = TextColor.ColorData().Find(e => e.speakType.Equals(modelSort)).Color;
                        if (modelSort != SpeakType.Aside)
                        {
                            nowid = characterID;
                            textLogData.Add(new DiaryLogTextData(){Text = "[" + LogRGB + "]" + modelName + "[-]"});
                        }
                        else if (modelSort == SpeakType.Aside)
                        {
                            nowid = characterID;
                        }
                    }
                    textLogData.Add(new DiaryLogTextData() { Text = "[" + TextLogRGB + "]" + DiaryText + "[-]" });
                    #endregion
                }
            }
        }
        else
        {
            // Without log entries a placeholder line is added; the check below adds one when the
            // list is still empty, as when every entry had empty text.
            textLogData.Add(new DiaryLogTextData() { Text = "閱讀中" });
        }
        if (textLogData.Count <= 0)
        {
            textLogData.Add(new DiaryLogTextData() { Text = "閱讀中"});
        }
        return textLogData;
    }
    ~DiaryTextLogService()
    {
        Textlog = null;
        textLogData = null;
    }
}
