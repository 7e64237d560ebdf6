// Stand-in of Spine's Unity renderers (SkeletonRenderer, SkeletonAnimation, SkeletonDataAsset): nothing is drawn;
// the skeleton only remembers which attachment each slot wears.
using UnityEngine;

public class SkeletonDataAsset : ScriptableObject
{
}

// Spine's renderer requires a MeshRenderer on its object; callers switch it on and off.
[RequireComponent(typeof(MeshRenderer))]
public class SkeletonRenderer : MonoBehaviour
{
	public SkeletonDataAsset skeletonDataAsset;

	[System.NonSerialized] Spine.Skeleton skeletonState;

	public Spine.Skeleton skeleton
	{
		get
		{
			if (skeletonState == null) skeletonState = new Spine.Skeleton();
			return skeletonState;
		}
	}
}

public class SkeletonAnimation : SkeletonRenderer
{
}
