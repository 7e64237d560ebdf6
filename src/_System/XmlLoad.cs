/*
 * LoadData reads JSON: it swaps .xml for .json in the path and deserializes with Json.NET,
 * returning a new T when the file is missing or the read fails with InvalidOperationException.
 * LoadDataByResourcePath parses XML with XmlSerializer from a Resources text asset, writes any
 * failure to the console and rethrows it.
 */
using System.IO;
using System.Xml.Serialization;
using Newtonsoft.Json;
using System;
using UnityEngine;

public class XmlLoad<T>
{
    /// <summary>
    /// Static and set by the constructor; LoadDataByResourcePath builds its XmlSerializer from it.
    /// </summary>
    public static Type type;

    public XmlLoad()
    {
        type = typeof(T);
    }

    /************************* Load Data ************************************/
    public T LoadData(string filename)
    {
		// Example: data/items.xml becomes data/items.json; every occurrence of .xml in the path is
		// replaced.
		filename = filename.Replace(".xml", ".json");

        try
        {
            JsonSerializer se = new JsonSerializer();
            StreamReader sr = new StreamReader(filename);
            JsonReader reader = new JsonTextReader(sr);
            T data = (T)se.Deserialize<T>(reader);
            reader.Close();

            return (T)data;
        }
        catch (System.IO.FileNotFoundException ex)
        {
            System.Console.WriteLine(ex);
            T data = Activator.CreateInstance<T>();
            return (T)data;
        }
        catch (System.InvalidOperationException ex)
        {
            Debug.Log(ex);
            T data = Activator.CreateInstance<T>();
            return (T)data;
        }
    }

	/************ New Load Data Function *************/
	public T LoadDataByResourcePath(string path)
	{
		XmlSerializer de = new XmlSerializer(type);

		try
		{
			TextAsset textAsset = Resources.Load(path , typeof(TextAsset)) as TextAsset;

			// A missing resource becomes a NullReferenceException naming the path, which the
			// general catch below writes out and rethrows.
			if(textAsset == null) throw new NullReferenceException("Resource not found : " + path);

			T data =  (T)de.Deserialize(new StringReader(textAsset.text));

			return (T)data;
		}
		catch(System.InvalidOperationException ex)
		{
			System.Console.WriteLine(ex);
			throw ex;
		}
		catch(System.Exception ex)
		{
			System.Console.WriteLine(ex);
			throw ex;
		}
	}
}
