/*
 * Swaps the background sprite, given a path to the image.
 */
using UnityEngine;
public interface IChangeSprite {
	void ChangeBackground(string path);
}
