/*
 * On Awake, gives an attached SkeletonAnimation that has no skeleton data the shared
 * SpineService.SpineData, and logs an error if that is also null; objects without
 * SkeletonAnimation are skipped.
 */
using UnityEngine;

/// <summary>
/// 檢查 Object 是否綁 Spine 模組 
/// </summary>
public class SpineCheckAndLoad : MonoBehaviour
{
	private void Awake ()
    {
        SkeletonAnimation ske = GetComponent<SkeletonAnimation>();
        if( ske == null)
        {
            return;
        }
        if (ske.skeletonDataAsset == null)
        {
			ske.skeletonDataAsset = SpineService.SpineData;

			if (ske.skeletonDataAsset == null)
			{
				Debug.LogError(string.Format("'{0}' 無 Spine 模組資源! ", this.name));
			}
		}

    }
}
