/*
 * Asset bundle entries and their list, where Path builds a location under
 * UserRecordInfo.serverData.serverPatch.
 */
using UnityEngine;
using System.Collections.Generic;

public class AssetBundleData {

    public string name;

    public string folder;

    public int version;

    public string Path
    {
        get
        {
            string filePath = string.IsNullOrEmpty(this.folder) ?
                            this.name : 
                            string.Format("{0}/{1}", this.folder, this.name);

            // Example: serverPatch "S", folder "ui" and name "menu" give "S/Android/ui/menu"; with
            // an empty folder the result is "S/Android/menu". The Android segment is fixed.
            return string.Format("{0}/Android/{1}", UserRecordInfo.serverData.serverPatch, filePath);
        }
    }
}

public class AssetBundleJson
{
    public List<AssetBundleData> allData = new List<AssetBundleData>();
}
