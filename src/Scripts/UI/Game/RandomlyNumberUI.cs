/*
 * Shows a number as a row of digit sprites that spin through random digits and then settle one by
 * one on the target. SetNumber must run first, because it stores the value and how many digit
 * slots to use. ShowUp then runs RollToTarget, which drives each UINumber in numbersUI and finally
 * calls the stored callback.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

public class RandomlyNumberUI : MonoBehaviour
{
    public int number;
    private int targetDigits;

    public List<UINumber> numbersUI;

    public Action onFinished;

    void OnDestroy()
    {
        if (numbersUI != null)
        {
            for (int i = numbersUI.Count - 1; i >= 0; i--)
            {
                Destroy(numbersUI[i].gameObject);
            }
        }
    }

    /// <summary>
    /// A negative input is shown as 0. If numbersUI has fewer slots than the number has digits,
    /// only that many slots are used, so the highest digits are left out.
    /// </summary>
    public void SetNumber(int number)
    {
        if (number < 0) number = 0;
        this.number = number;
        targetDigits = number.ToString().Length;
        if (numbersUI == null || numbersUI.Count < targetDigits)
        {
            targetDigits = numbersUI.Count;
            Debug.LogWarning("數字UI位數不夠給" + number + "使用。");
        }
    }

    public void ShowUp(Action onFinished)
    {
        this.onFinished = onFinished;
        StartCoroutine(RollToTarget());
    }

    IEnumerator RollToTarget()
    {
        for (int i = targetDigits - 1; i >= 0; i--)
        {
            numbersUI[i].StartRandoming();
        }
        yield return new WaitForSeconds(2f);
        char[] numbers = number.ToString().ToArray();
        // Reversing makes index 0 the ones digit. For example, 305 becomes 5,0,3, so numbersUI[0]
        // shows 5 and numbersUI[2], which settles first, shows 3.
        numbers = numbers.Reverse().ToArray();

        for (int i = targetDigits - 1; i >= 0; i--)
        {
            numbersUI[i].StopRandoming();
            SetTargetToNumber(numbersUI[i], Int32.Parse(numbers[i].ToString()));
            yield return new WaitForSeconds(0.1f);
        }
        yield return new WaitForSeconds(1f);
        if (onFinished != null) onFinished();
    }

    void SetTargetToNumber(UINumber uiNumber, int number)
    {
        uiNumber.SetNumber(number);
    }
}
