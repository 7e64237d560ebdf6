/*
 * In-memory store of static JSON text keyed by name: DAOStaticService.Add registers text once per
 * name, and Get<T> looks it up and deserializes it with JsonLoad<T>.
 */
using System.Collections.Generic;
using UnityEngine;

public class DAOStaticRepository
{
    static Dictionary<string, string> DictStaticJsonData = new Dictionary<string, string>();

    public static void Add(string name, string json)
    {
        // The first text added under a name wins; later adds with the same name are ignored.
        if (!DictStaticJsonData.ContainsKey(name))
        {
            DictStaticJsonData.Add(name, json);
        }
    }

    public static string Get(string name)
    {
        string result = string.Empty;
        // For a missing name TryGetValue sets result to null, so Get returns null rather than
        // string.Empty.
        DictStaticJsonData.TryGetValue(name, out result); 
        return result; 
    }
}

public class DAOStaticService
{
    public static void Add(string name, string json)
    {
        DAOStaticRepository.Add(name, json);
    }

    public static T Get<T>(string name) 
    {
        string json = DAOStaticRepository.Get(name);

        // An empty or missing entry is logged as an error, but the string is still passed on to
        // the loader.
        if (string.IsNullOrEmpty(json))
        {
            Debug.LogError(name + " 靜態檔是空的! 或者靜態檔不存在! ");
        }

        return new JsonLoad<T>().LoadDataByJson(json, true);
    }
}
