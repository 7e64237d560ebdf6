/*
 * Displays one digit from 0 to 9 by switching a UISprite to the matching number sprite. It can
 * also show a random digit every frame until stopped.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(UISprite))]
public class UINumber : MonoBehaviour
{
    public int number;

    public UISprite sprite;

    void Awake()
    {
        if (sprite == null) sprite = GetComponent<UISprite>();
        SetNumber(number);
    }

    public void SetNumber(int number)
    {
        // Values outside 0 to 9 leave the sprite unchanged.
        if (number > 9 || number < 0)
        {
            Debug.LogWarning("Number out of range " + number);
            return;
        }
        sprite.spriteName = "number_0" + number;
    }

    public void StartRandoming()
    {
        // The coroutine is started by name so that StopRandoming can stop it by the same name.
        StartCoroutine("Randoming");
    }

    public void StopRandoming()
    {
        StopCoroutine("Randoming");
    }

    IEnumerator Randoming()
    {
        while (enabled)
        {
            SetNumber(Random.Range(0, 10));
            yield return new WaitForEndOfFrame();
        }
    }

}
