/*
 * Photo capture contract: take a photo or pick from the album into a path.
 */
using UnityEngine;

public interface ITakePhoto
{
	void TakePhoto (string path);
	void TakeAlbum (string path);
}
