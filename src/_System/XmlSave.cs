/*
 * Saves an object as JSON: the .xml in the path is replaced with .json, and Json.NET writes the
 * file, replacing any existing one because append is false.
 */
using System.IO;
using Newtonsoft.Json;
using System.Xml.Serialization;

public class XmlSave
{
	/************************* Save Data ************************************/
	public static void DataSave (object IClass, string filename)
	{
		filename = filename.Replace(".xml", ".json");

		try
		{
			JsonSerializer se = new JsonSerializer ();
			StreamWriter sw = new StreamWriter (filename, false);
			se.Serialize (sw, IClass);  
			sw.Close ();
		}
		catch (System.InvalidOperationException ex)
		{
			// Only InvalidOperationException is caught here; it is written to the console and
			// rethrown.
			System.Console.WriteLine (ex);
			throw ex;
		}
	}
}
