using UnityEngine;

public class SpineService
{
    public static SkeletonDataAsset SpineData;  // Spine 模組資源 Global

    public SpineService() {}
}
