using UnityEngine;

/// <summary>
/// OutfitBoxManager 的相片卡滑動控制 (尚無功能)
/// </summary>
public class PhotoCardSlideController : MonoBehaviour
{
}
