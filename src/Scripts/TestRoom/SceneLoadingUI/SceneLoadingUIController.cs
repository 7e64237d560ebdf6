/*
 * Runs the loading scene between two scenes. It may preload DAOs through the DAONetworkLoader on
 * the child named after SceneInfo.LoadNextScene, then checks asset bundles through that child's
 * AbstractCheckScene. After the check it waits for AssetBundleCheckVersion.Progress to reach 1 and
 * loads the next scene asynchronously with activation held back. Activation is released only when
 * the mask's finish callback registered in Awake fires.
 */
using UnityEngine;
using System.Collections;
using Assets.Script.Application.Controller.OutfitBox;
using System;

public class SceneLoadingUIController : MonoBehaviour
{
    public SceneLoadingUI SceneLoadingUI;
    private bool LoadOnFinish = false;
    private float TotleDAO;
    private AsyncOperation Async;

    void Awake()
    {
        SceneLoadingUI.Mask.AddOnFinished(delegate
        {
            // Runs when the mask finishes and relies on loadScene having already assigned Async.
            Async.allowSceneActivation = true;
        });
        AudioPlayer.StopAll(includeBGM: true);
    }

    void Start()
    {
        StartCoroutine(loadScene());
    }

    public IEnumerator loadScene()
    {
        // -1 is Unity's SleepTimeout.NeverSleep, which keeps the screen on while loading; -2 later
        // restores SystemSetting.
        UnityEngine.Screen.sleepTimeout = -1;

        // An empty target scene ends the coroutine before anything loads.
        if (SceneInfo.LoadNextScene == string.Empty)
        {
            yield break;
        }

        SceneLoadingUI.SetReadingLabel("LOADING...");

        // When teachStatus is not 1, the DAO loader runs first and starts the bundle check from
        // its finish callback; when it is 1, the DAO step is skipped and bundles are checked at
        // once.
        if (UserRecordInfo.teachStatus != 1)
        {
            DAONetworkLoader daoLoader = StartDAONetworkLoader();

            if (!LoadOnFinish && daoLoader != null)

            {
                float residueDAO = daoLoader.daoList.Count;
                // Polls every half second until the loader's remaining DAO list is empty or its
                // finish callback has set LoadOnFinish.
                while (residueDAO / TotleDAO != 0)
                {
                    if (LoadOnFinish == true)
                    {
                        break;
                    }
                    residueDAO = daoLoader.daoList.Count;
                    yield return new WaitForSeconds(0.5f);
                }
            }
        }
        else
        {
            CheckAssetBundle();
        }

        // Both paths meet here: scene loading does not start until the bundle check reports full
        // progress.
        while (AssetBundleCheckVersion.Progress < 1)
        {
            yield return null;
        }

        Async = (AsyncOperation)Application.LoadLevelAsync(SceneInfo.LoadNextScene);
        if (Async == null)
        {
            yield break;
        }

        Async.allowSceneActivation = false;

        // With activation off, Unity holds progress at 0.9, so the wait stops at 0.9 rather than
        // 1.
        while (Async.progress < 0.9f)
        {
            yield return null;
        }

        LoadingLogController.End(delegate
        {
            UnityEngine.Screen.sleepTimeout = -2;
            SceneLoadingUI.SetTweenActive(true);
            AudioPlayer.PlaySceneBGM();
        });
    }

    private DAONetworkLoader StartDAONetworkLoader()
    {
        Transform daoLoaderPage = SceneLoadingUI.LoaderRoot.transform.FindChild(SceneInfo.LoadNextScene);
        if (daoLoaderPage != null)
        {
            DAONetworkLoader daoNetworkLoader = daoLoaderPage.GetComponent<DAONetworkLoader>();
            // Besides starting the bundle check, this flag also ends the polling loop in
            // loadScene.
            daoNetworkLoader.LoadOnFinish = delegate(bool data) {
                LoadOnFinish = data;
                CheckAssetBundle();
            };
            SceneLoadingUI.EnableLoader(daoNetworkLoader);
            daoNetworkLoader.StartLoadDAO();
            TotleDAO = daoNetworkLoader.totalDAO;
            return daoNetworkLoader;
        }
        return null;
    }

    private void CheckAssetBundle()
    {
        // If no child matches the scene name, nothing is checked and loadScene waits on
        // AssetBundleCheckVersion.Progress alone.
        Transform daoLoaderPage = SceneLoadingUI.LoaderRoot.transform.FindChild(SceneInfo.LoadNextScene);
        if (daoLoaderPage != null)
        {
            DAONetworkLoader daoNetworkLoader = daoLoaderPage.GetComponent<DAONetworkLoader>();
            SceneLoadingUI.EnableLoader(daoNetworkLoader);

            AbstractCheckScene abstractCheckScene = daoLoaderPage.GetComponent<AbstractCheckScene>();
            // AssetBundleCheckVersion.Begin is the finish callback, so it runs after every
            // strategy has added its names.
            abstractCheckScene.CheckProducel(AssetBundleCheckVersion.Begin);
        }
    }
}
