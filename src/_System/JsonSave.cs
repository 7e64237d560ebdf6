/*
 * Writes an object to a file as JSON with Json.NET, omitting null properties and overwriting any
 * existing file.
 */
using UnityEngine;
using System.IO;
using Newtonsoft.Json;

public class JsonSave
{
    public static void SaveSerialize(object IClass, string filename)
    {
        JsonSerializer se = new JsonSerializer();
        se.NullValueHandling = NullValueHandling.Ignore;
        StreamWriter sw = new StreamWriter(filename);
        JsonWriter writer = new JsonTextWriter(sw);
        try {
             se.Serialize(writer, IClass);
        }
        catch (System.InvalidOperationException ex)
        {
            // On InvalidOperationException, the file is closed before the exception is rethrown.
            System.Console.WriteLine(ex);
            sw.Close();
            throw ex;
        }
        // Closing the StreamWriter flushes the serialized text to disk.
        sw.Close();
    }
}
