/*
 * VibrationObject vibrates the device through a native plugin for the given milliseconds. A
 * coroutine then waits that long and runs the optional callback.
 */
using UnityEngine;
using System.Collections;
using System;

public class VibrationObject : MonoBehaviour
{
	public void Vibrate(float milliSec, Action onFinished = null)
	{
		time = milliSec;
		this.onFinished = onFinished;

		// The coroutine is started by name, so this string must match the method name.
		StartCoroutine ("VibrateProcesual");
	}

	private IEnumerator VibrateProcesual()
	{
		NativePlugins.Vibration.Vibrate((long)time);

		// Converts milliseconds to seconds, so 500 waits 0.5 seconds.
		yield return new WaitForSeconds(time / 1000.0f);

		if (onFinished != null)
		{
			onFinished();
		}
	}

	private float time;

	private Action onFinished;
}
