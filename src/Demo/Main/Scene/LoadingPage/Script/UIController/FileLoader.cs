/*
 * Downloads the files named in each BundleVersion from its server path and saves them as .txt
 * files under UserRecordInfo.savePath plus the version. StartLoadFile runs one LoadFile coroutine
 * per bundle. Each coroutine skips names already recorded or resolving outside the version folder,
 * and writes each successful download. It then passes the bundle to ReloadOnFinish.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using Assets.Script.DataAccess.DataStruct;

public class FileLoader : MonoBehaviour
{
    private bool DownloadFail = false;

    public List<BundleVersion> ReloadFileList;
    public System.Action<BundleVersion> ReloadOnFinish;
    /// <summary>
    /// Set by LoadFile just before WriteData, which joins it with the file name to form the record
    /// key, e.g. version 3 and "a" give "3a".
    /// </summary>
    private int Version;

    public void StartLoadFile()
    {
        foreach (var bundle in ReloadFileList)
        {
            var filesUrl = SplitUrl(bundle);

            StartCoroutine(LoadFile(bundle, filesUrl));
        }
    }

    private List<string> SplitUrl(BundleVersion bundle)
    {
        // Names are not trimmed, so "a, b" gives "a" and " b".
        var splitArray = bundle.Folder_txt.Split(new[] { ',' });
        List<string> filesUrllist = splitArray.ToList();
        return filesUrllist;
    }

    private IEnumerator LoadFile(BundleVersion bundle, List<string> files)
    {
        foreach (string url in files)
        {
            // A file whose version-plus-name key is already recorded is not downloaded again.
            if (UserRecordInfo.ReloadFileData.Any(e => e.Equals(bundle.Version + url)))
                continue;

            if (!IsInsideFolder(UserRecordInfo.savePath + "/" + bundle.Version, url))
                continue;

            string downloadUrl = bundle.Path +"/"+ url; //Server下載路徑

            WWW url_bundle = new WWW(downloadUrl);
            while (!url_bundle.isDone)
            {
                // Yields once per frame until the download completes, so the other bundles'
                // coroutines keep running.
                yield return null;
            }

            if (!string.IsNullOrEmpty(url_bundle.error))
            {
                Debug.LogWarning(url_bundle.error);
                // A failed download is logged and skipped without being recorded.
                continue;
            }

            Version = bundle.Version;
            CheckFolderExists(UserRecordInfo.savePath + "/" + bundle.Version);
            WriteData(UserRecordInfo.savePath + "/" + bundle.Version, url, url_bundle);
        }

        // Called once per bundle, even if some of its downloads failed.
        ReloadOnFinish(bundle);
    }

    private bool IsInsideFolder(string folderPath, string fileName)
    {
        try
        {
            // The trailing separator keeps folder "3" from matching a path inside "30".
            string basePath = Path.GetFullPath(folderPath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string targetPath = Path.GetFullPath(folderPath + "/" + fileName + ".txt");
            return targetPath.StartsWith(basePath, System.StringComparison.Ordinal);
        }
        catch (System.Exception)
        {
            // A path that cannot be resolved counts as outside the folder.
            return false;
        }
    }

    private void CheckFolderExists(string filePath)
    {
        // 確認 記錄檔資料夾 是否存在
        try
        {
            if (!Directory.Exists(filePath))
            {
                Directory.CreateDirectory(filePath);
            }

        }
        catch (IOException e)
        {
            Debug.LogWarning(e);
        }
    }

    private void WriteData(string filePath, string fileName, WWW www)
    {
        // 寫入檔案 填寫要產生記錄的資料夾路徑
        string fileNameExtension = filePath + "/" + fileName + ".txt";
        if (File.Exists(fileNameExtension))
        {
            // File.OpenWrite does not truncate, so deleting first keeps a longer old file from
            // leaving stale bytes.
            File.Delete(fileNameExtension);
        }

        BinaryWriter bw = new BinaryWriter(File.OpenWrite(fileNameExtension));
        bw.Write(www.bytes);
        bw.Flush();
        bw.Close();
        UserRecordInfo.ReloadCount = UserRecordInfo.ReloadFileData.Count;
         UserRecordInfo.ReloadFileData.Add(Version + fileName);
    }
}
