/*
 * Holds talk commands in a list created empty and dumps them as one comma-separated row per
 * command, headed by the count.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class TalkContentList
{
    //Fields
    public List<TalkContent> allData;

    //Methods
    public TalkContentList()
    {
        allData = new List<TalkContent>();
    }

    ~TalkContentList()
    {
        allData.Clear();
        allData = null;

    }

    public override string ToString()
    {
        string result = "DataLengh:"+ allData.Count + "\n";

        // Each row lists index, type, jump target, sound, background, text, scene effect, speaker,
        // event and five slot values, each followed by a comma; every entry's CharacterSlot must
        // be non-null, since its members are read.
        foreach(TalkContent data in allData)
        {
            result += data.Index + ",";
            result += data.Type + ",";
            result += data.JumpTo + ",";
            result += "Sound:" + data.Sound + ", ";
            result += data.BackgroundSprite + ",";
            result += data.Text + ",";
            result += data.SceneEffect + ",";
            result += data.SpeakerID + ",";
            result += data.EventID + ",";
            result += data.CharacterSlot.Slot + ",";
            result += data.CharacterSlot.AvatarID + ",";
            result += data.CharacterSlot.Mask + ",";
            result += data.CharacterSlot.Effect + ",";
            result += data.CharacterSlot.Size + ",";
            result += "\n";
        }
        return result;
    }


}
