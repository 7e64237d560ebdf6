/*
 * Data record tying an event ID to a sprite, an effect and a slot position.
 */
using System.Xml.Serialization;
 
public class ChapterContentEvent
{ 
  public int EventID;
  public string SpriteName;
  public string Effect; 
  public CharacterSlotPosition Position; 
}
