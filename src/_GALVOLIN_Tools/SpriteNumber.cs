/*
 * Builds a row of UISprite children that spell a number, using one sprite name per digit and
 * optionally one extra sprite first. Init clears the old children, adds the extra sprite, adds one
 * sprite per character, and then spaces all children evenly, centered on this object's origin.
 */
using System;
using UnityEngine;

public class SpriteNumber : MonoBehaviour
{
	public UIAtlas atlas;
	public float width;
	public int depth;

	public string[] aryNumberName = new string[10];
	public string extraSpriteName = string.Empty;


	public void Init(int number)
	{
		Init(number.ToString());
	}
	
	public void Init(string number)
	{
        Clear();

		CreateExtraSprite();

		CreateNumberSprite(number);

		UpdateSpritePosition();
	}

	private void Clear()
	{
		foreach (Transform child in transform)
		{
			Destroy(child.gameObject);
		}
		// Destroy only takes effect at the end of the frame, so detaching is what drops childCount
		// to zero now; without it, UpdateSpritePosition would still count the old sprites.
		transform.DetachChildren();
	}

	private void CreateExtraSprite()
	{
		if (!string.IsNullOrEmpty(extraSpriteName))
		{
            AddSprite(extraSpriteName);
		}
	}

	private void CreateNumberSprite(string number)
	{
		for (int i = 0; i < number.Length; i++)
		{
			// Each character must be a digit from 0 to 9, used as an index into aryNumberName; the
			// minus sign of a negative int makes Convert.ToInt32 throw a FormatException.
			int num = Convert.ToInt32(number[i].ToString());
			AddSprite(aryNumberName[num]);
		}
	}

	private void UpdateSpritePosition()
	{
		float spriteGroupWidth = transform.childCount * width;
		// Example: three children with a width of 20 give a group width of 60 and a startX of 20,
		// placing them at x = -20, 0 and 20.
		float startX = spriteGroupWidth / 2 - width / 2;

		for (int i = 0; i < transform.childCount; i++)
		{
			Vector3 localPosition = new Vector3(-startX + i * width, 0, 0);
			transform.GetChild(i).transform.localPosition = localPosition;
		}
	}

	private void AddSprite(string spriteName)
	{
		GameObject spriteObj = new GameObject();
		spriteObj.layer = gameObject.layer;
		spriteObj.transform.SetParent(transform);
		
		UISprite sprite = spriteObj.AddComponent<UISprite>();
		sprite.atlas = atlas;
		sprite.spriteName = spriteName;
		sprite.depth = depth;
		// Sizes the sprite to its native pixel size; the width field only controls spacing.
		sprite.MakePixelPerfect();		
	}
}
