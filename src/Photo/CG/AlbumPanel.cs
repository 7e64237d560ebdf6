/*
 * Array of CG objects, four slots by default.
 */
using UnityEngine;

public class AlbumPanel : MonoBehaviour 
{
	public GameObject[] CG						= new GameObject[4];
}
