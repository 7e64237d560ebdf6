/*
 * Base class for mission screens. Subclasses supply the title, the content and the save and return
 * handlers, and SetupTestroomUI hands them to the fitting-room UI found in the scene.
 */
using UnityEngine;
using System.Collections;

public abstract class MissionController : MonoBehaviour{

    protected string MissionTitle;
    protected string MissionContent;

    protected abstract void OnSaveEvent(System.Action callback = null);
    protected abstract void OnReturnEvent();

    protected virtual  void OnDestroy()
  {
        // Overrides should call base so unused assets are still unloaded.
        Resources.UnloadUnusedAssets();
  }

    public IEnumerator SetupTestroomUI(GameObject testroomObj)
    {
        // Waiting until the end of the frame lets the lookup find objects created earlier in this
        // frame.
        yield return new WaitForEndOfFrame();

        if (MissionTitle == null || MissionContent == null)
        {
            // Missing data only logs a warning, and setup continues with null values.
            Debug.LogWarning("任務資料尚未設定");
        }

        var testroomlocalUI = FindObjectOfType<TestroomLocalUI>();
        if (testroomlocalUI == null)
        {
            Debug.LogWarning("找不到試衣間UI配置器");
            yield break;
        }

        testroomlocalUI.SetOutfitMission(MissionTitle, MissionContent);
        testroomlocalUI.SaveEvent = OnSaveEvent;
        testroomlocalUI.BackEvent = OnReturnEvent;
    }

    protected void SetMissionData(string title, string content)
    {
        MissionTitle = title;
        MissionContent = content;
    }
}
