/*
 * Marks an object with a page value; ArrowEffectController locates objects by this type.
 */
using UnityEngine;

public class PageNumber : MonoBehaviour
{
    public int page;
}
