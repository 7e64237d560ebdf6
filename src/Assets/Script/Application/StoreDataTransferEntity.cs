/*
 * Component that holds a story ID as a settable property.
 */
using UnityEngine;

public class StoreDataTransferEntity : MonoBehaviour
{
	public int StoryID { get; set; }
}
