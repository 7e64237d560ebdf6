/*
 * Holds one talk command: its index, command type, jump target, background, scene and screen
 * effects, sound, speaker, text, event ID and a character slot.
 */
using UnityEngine;
using System;
public class TalkContent
{
    public int Index;
    public TalkCommandType Type;
    public int JumpTo;

    public string BackgroundSprite;

    public TalkSceneEffectType SceneEffect;
    public TalkScreenEffectType ScreenEffect;

    public string Sound;

    public int SpeakerID;
    public string Text;
    public int EventID;

    public CharacterSlot CharacterSlot;

    public TalkContent()
    {

    }

    ~TalkContent()
    {
        CharacterSlot = null;
    }

    /// <summary>
    /// Prints only Index, Type and Sound, unlabeled, one per line.
    /// </summary>
    public override string ToString()
    {
        string result = "TalkContent: \n";
        result += Index + "\n";
        result += Type + "\n";
        result += Sound + "\n";
        return result;
    }
}
