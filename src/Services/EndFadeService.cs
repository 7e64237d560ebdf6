/*
 * Plays the end-of-chapter sequence under uiRoot. A black fade-out runs first, and then the
 * chapter-end effect and a black background appear. When the end effect finishes, a second
 * 0.8-second fade-out runs and calls onFinished. The steps are chained through FadeController and
 * EndEffects callbacks, with Next activating the team list in order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EndFadeService {
    public Action onFinished ;
    GameObject FadeOutEffects ;
    GameObject EndEffect ;
    GameObject FadeOutEnd ;
    GameObject bg;
    List<GameObject> team;
    GameObject uiRoot;
    int count;

    public EndFadeService(GameObject uiRoot)
    {
        this.uiRoot = uiRoot;
    }

    ~EndFadeService()
    {
        onFinished = null;
        FadeOutEffects = null;
        EndEffect = null;
        FadeOutEnd = null;
        bg = null;
        team = null;
    }


    /// <summary>
    /// Set onFinished before calling this. Its current value is copied into the final fade here, so
    /// assigning it later has no effect on this run.
    /// </summary>
    public void DiaryChapterEnd()
    {
        count = 0;
        team = null;
        team = new List<GameObject>();
        FadeOutEffects = UnityEngine.Object.Instantiate(Resources.Load("Prefab/Effect/BlackFadeEffects")) as GameObject;

        FadeOutEffects.transform.parent = uiRoot.gameObject.transform;
        FadeOutEffects.transform.localScale = new Vector3(1, 1, 1);

        EndEffect = UnityEngine.Object.Instantiate(Resources.Load("Prefab/Effect/ChapterEndEffects")) as GameObject;
        // The order of adds defines the sequence Next follows: index 0 is the end effect and index
        // 1 is the final fade.
        team.Add(EndEffect);

        EndEffect.gameObject.SetActive(false);
        EndEffect.transform.parent = uiRoot.gameObject.transform;
        EndEffect.transform.localScale = new Vector3(1, 1, 1);

        FadeOutEnd = UnityEngine.Object.Instantiate(Resources.Load("Prefab/Effect/BlackFadeEffects")) as GameObject;
        FadeOutEnd.transform.localScale = new Vector3(1, 1, 1);
        team.Add(FadeOutEnd);
        FadeOutEnd.transform.parent = uiRoot.gameObject.transform;
        FadeOutEnd.gameObject.SetActive(false);

        var _EndAnim = EndEffect.GetComponent<EndEffects>();
        _EndAnim.onFinished = Next;
        _EndAnim.enabled = true;

        var _fadeEnd = FadeOutEnd.GetComponent<FadeController>();
        _fadeEnd.mode = FadeMode.FadeOut;
        _fadeEnd.seconds = 0.8f;
        _fadeEnd.onFinished = onFinished;
        _fadeEnd.enabled = true;

        var _fade = FadeOutEffects.GetComponent<FadeController>();
        _fade.mode = FadeMode.FadeOut;
        // Handlers run in the order added, so the end effect is shown before the background.
        _fade.onFinished += Next;
        _fade.onFinished += BG;
        _fade.enabled = true;

        bg = UnityEngine.Object.Instantiate(Resources.Load("Prefab/Effect/BlackEffects")) as GameObject;
        bg.transform.parent = uiRoot.gameObject.transform;
        bg.transform.localScale = new Vector3(1, 1, 1);
        bg.gameObject.SetActive(false);
    }

    private void Next()
    {
        team[count].SetActive(true);
        count++;
    }
    private void BG()
    {
        bg.SetActive(true);
    }
}
