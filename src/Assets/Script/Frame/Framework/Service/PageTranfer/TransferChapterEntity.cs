/*
 * Carries a story id, a chapter id and a GoStory flag across a scene load.
 */
using UnityEngine;

public class TransferChapterEntity : MonoBehaviour
{

    public int StoryID { get; set; }
    public int ChapterID { get; set; }
    public bool GoStory { get; set; }
}
