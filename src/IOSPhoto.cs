/*
 * Implements ITakePhoto for iOS; both methods do nothing.
 */
using UnityEngine;
using AOT;

public class IOSPhoto : ITakePhoto {
    public void TakePhoto(string path)
    {
    }

    public void TakeAlbum(string path)
    {
    }
}
