/*
 * Provides two checks for a chapter list test, each storing its result in a public flag.
 * CheckEntityCreated records whether any ChapterListEntity exists in the scene. CheckEntityData
 * records whether that entity's chapter ID is 1 and then destroys the open NormalChapterDialog.
 */
using UnityEngine;

public class CheckEntity : MonoBehaviour {
    public bool CheckCreate;
    public bool CheckData;

    private StoryOutfitMission EntityData;

    public void CheckEntityCreated() {
        if (GameObject.FindObjectOfType(typeof(ChapterListEntity)) != null) {
            CheckCreate = true;
        } else {
            CheckCreate = false;
        }
    }

    public void CheckEntityData() {
        // Reads the chapter data from the first ChapterListEntity found in the scene.
        EntityData = ((ChapterListEntity)GameObject.FindObjectOfType(typeof(ChapterListEntity))).GetComponent<ChapterListEntity>().ChapterData;
        NormalChapterDialog dialog = GameObject.FindObjectOfType(typeof(NormalChapterDialog)) as NormalChapterDialog;
        if (EntityData.ChapterID == 1) {
            CheckData = true;
        } else {
            CheckData = false;
        }
        DestroyDialog(dialog.gameObject);
    }

    private void DestroyDialog(GameObject target) {
        Destroy(target.gameObject);
    }
}
