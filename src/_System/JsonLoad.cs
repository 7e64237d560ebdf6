/*
 * Loads objects of type T with Json.NET from a JSON string, a file path or a Resources text asset,
 * ignoring null values. Construction stores typeof(T) in a static field, which every method passes
 * to the serializer. The file and resource loaders first rewrite a few HTML entities and <br> into
 * JSON escape sequences. Most failures are logged and replaced by a new T built with its
 * parameterless constructor; the string and file loaders rethrow FormatException.
 */
using System;
using System.IO;
using UnityEngine;
using Newtonsoft.Json;

public class JsonLoad<T>
{

	/// <summary>
	/// Static, so it is shared by every JsonLoad&lt;T&gt; of the same T.
	/// </summary>
	public static Type type;

	public JsonLoad()
	{
		type = typeof(T);
	}

	public T LoadDataByJson(string json, bool isReplace = true)
	{
		JsonSerializer se = new JsonSerializer();
		se.NullValueHandling = NullValueHandling.Ignore;

		try
		{
			StringReader reader = new StringReader(json);
			T data = (T)se.Deserialize(reader, type);
			reader.Close();
			return (T)data;
		}
		catch (FileNotFoundException ex)
		{
			Debug.Log(ex);
			// Activator.CreateInstance<T> needs a public parameterless constructor; without one,
			// this fallback throws as well.
			T data = Activator.CreateInstance<T>();
			return (T)data;
		}
		catch (InvalidOperationException ex)
		{
			Debug.Log(ex);
			T data = Activator.CreateInstance<T>();
			return (T)data;
		}
		catch (JsonReaderException ex)
		{
			Debug.Log("靜態檔解析失敗\n" + ex);
			T data = Activator.CreateInstance<T>();
			return (T)data;
		}
		catch (FormatException ex)
		{
			Debug.Log(ex);
			throw ex;
		}
    }

	/************************* Load Data ************************************/
	public T LoadData(string filename, System.Action failAction = null)
	{   
		JsonSerializer se = new JsonSerializer();
		se.NullValueHandling = NullValueHandling.Ignore;
		
		try
		{

			string file = File.ReadAllText(filename);
			// &amp; becomes &, &quot; and &#039; become backslash-escaped quotes, and <br> becomes
			// the \n escape, so the text can sit inside JSON string literals.
			file = file.Replace("&amp;", "&").Replace("&quot;", "\\\"").Replace("&#039;", "\\'").Replace("<br>", "\\n");

			StringReader reader = new StringReader(file);
			T data = (T)se.Deserialize(reader, type);
			reader.Close();

			return (T)data;
		}
		catch (InvalidOperationException ex)
		{
			Debug.LogWarning("InvalidOperationException " + ex);
			T data = Activator.CreateInstance<T>();
			return (T)data;
		}
		catch (JsonReaderException ex)
		{
			Debug.LogWarning("JsonReaderException " + filename + "\n" + ex);
			T data = Activator.CreateInstance<T>();
			return (T)data;
		}
		catch (FormatException ex)
		{
			Debug.LogWarning("FormatException " + ex);
			throw ex;
		}
		catch (System.Exception ex)
		{
			// Any other failure, including a missing file, lands here. Without failAction, an
			// empty T is returned. With failAction, it runs and the file is read and parsed again;
			// an exception from that retry leaves the method.
			Debug.LogWarning("Exception " + ex);
			T data = Activator.CreateInstance<T>();

			if (failAction != null)
			{
				failAction();

				string file = File.ReadAllText(filename);
				file = file.Replace("&amp;", "&").Replace("&quot;", "\\\"").Replace("&#039;", "\\'").Replace("<br>", "\\n");
				Debug.LogWarning("JaneDoe JsonLoad text: " + file);
				StringReader reader = new StringReader(file);
				data = (T)se.Deserialize(reader, type);
				reader.Close();
			}

			return (T)data;
		}
	}

	/************ New Load Data Function *************/
	public T LoadDataByResourcePath(string path)
	{
		JsonSerializer se = new JsonSerializer();
		se.NullValueHandling = NullValueHandling.Ignore;

		try
		{
			TextAsset textAsset = Resources.Load(path , typeof(TextAsset)) as TextAsset;
			
			// A missing resource yields an empty T without any log entry.
			if(textAsset == null)
			{
				return Activator.CreateInstance<T>();
			}

			string file = textAsset.text.Replace("&amp;", "&").Replace("&quot;", "\\\"").Replace("&#039;", "\\'").Replace("<br>", "\\n");
			
			StringReader reader = new StringReader(file);

			T data =  (T)se.Deserialize(reader, type);

			return (T)data;
		}
		catch(InvalidOperationException ex)
		{
			Debug.LogWarning("那個" + path + "檔案好像有問題\n" + ex);
			T data = Activator.CreateInstance<T>();
			return (T)data;
		}
		catch(FormatException ex)
		{
			// Unlike the other two loaders, this one logs FormatException and replaces it, so it
			// returns an empty T for every caught failure.
			Debug.LogWarning("那個" + path + "檔案好像有問題\n" + ex);
			T data = Activator.CreateInstance<T>();
			return (T)data;
		}
		catch(ArgumentException ex)
		{
			Debug.LogWarning("那個" + path + "檔案好像有問題\n" + ex);
			T data = Activator.CreateInstance<T>();
			return (T)data;
		}
		catch(JsonReaderException ex)
		{
			Debug.LogWarning("那個" + path + "檔案好像有問題\n" + ex);
			T data = Activator.CreateInstance<T>();
			return (T)data;
		}
		catch(JsonSerializationException ex)
		{
			Debug.LogWarning("那個" + path + "檔案好像有問題\n" + ex);
			T data = Activator.CreateInstance<T>();
			return (T)data;
		}
		catch(System.Exception ex)
		{
			Debug.LogWarning("那個" + path + "檔案好像有問題\n" + ex);
			T data = Activator.CreateInstance<T>();
			return (T)data;
		}
	}
}
