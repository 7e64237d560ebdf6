/*
 * Gives the FileLoader a one-entry bundle list and a finish callback, then starts loading, and
 * logs each finished bundle. The list is built in Awake so it already exists when Start passes it
 * on.
 */
using System;
using System.Collections.Generic;
using Assets.Script.DataAccess.DataStruct;
using UnityEngine;

public class FileLoaderTester : MonoBehaviour
{
    private List<BundleVersion> ReloadFileList;
    public FileLoader FileLoader;

    private void Awake()
    {
        ReloadFileList = new List<BundleVersion>();
        CreateTempData();
    }

    private void Start()
    {
        FileLoader.ReloadFileList = ReloadFileList;
        FileLoader.ReloadOnFinish = OnFinish;
        FileLoader.StartLoadFile();

    }

    void CreateTempData()
    {
        // One bundle at version 1, with no folder and two included names.
        ReloadFileList.Add(
            new BundleVersion()
            {
                Menu = "achievement",
                Version = 1,
                Path = "http://203.0.113.10/pl_developer/amfphp/Version/",
                Folder = string.Empty,
                Include = "achievement,achievement_reward"
            }
            );
    }

    void OnFinish(BundleVersion removeObj)
    {
        Debug.Log("下載完成: \n" + removeObj);
    }
}
