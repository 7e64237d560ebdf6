/*
 * Jitters this object's local position by a random offset each frame for a given time. It then
 * puts the object back, calls the callback and removes this component. Shake stores the start
 * position and arms the Update loop.
 */
using UnityEngine;
using System;

public class ScreenShaker : MonoBehaviour
{

    private bool start;
    private float duration;
    private float pastTime;
    private float shakeMax = 10;
    private Action onFinished;

    private Vector3 originPos;

    public void Shake(float duration,Action onFinished)
    {
        this.pastTime = 0f;
        this.start = true;
        this.duration = duration;
        this.onFinished = onFinished;
        originPos = transform.localPosition;
    }

   public void Update()
    {
        if (start)
        {
            if (pastTime >= duration)
            {
                start = false;
                Complete();
            }
            else
            {
                // Each offset lies between 0 and shakeMax on x and y, so the object only moves
                // right and up from its origin.
                Vector3 randomPos = new Vector3(UnityEngine.Random.Range(0f, shakeMax), UnityEngine.Random.Range(0f, shakeMax), 0f);
                transform.localPosition = originPos + randomPos;
                pastTime += Time.deltaTime;
            }
        }
    }

    private void Complete()
    {
        transform.localPosition = originPos;
        if (onFinished != null) onFinished();
        Destroy(this);
    }
}
