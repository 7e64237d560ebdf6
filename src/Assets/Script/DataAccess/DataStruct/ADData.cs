/*
 * Advertisement entries and ADJson, which wraps them under allData starting from an empty list.
 */
using UnityEngine;
using System.Collections.Generic; 

public class ADData {

    public int id;

    public string url;

    public string image;

    public int enable;

    public ADData() { }
}

public class ADJson
{
    public List<ADData> allData = new List<ADData>();
}
