/*
 * Deserializes a JSON string with Json.NET and turns every failure or null result into default(T)
 * with a log entry, so callers get null or zero instead of an exception.
 */
using UnityEngine;
using Newtonsoft.Json;

public class JsonDeserializeService
{
	public static T DeserializeData<T> (string data)
	{
		try
		{
		    T result = JsonConvert.DeserializeObject<T>(data);
			if (result == null)
			{
				Debug.LogWarning("Json解析，資料為空");
				return default(T);
			}
			return result;
		}
		catch (JsonSerializationException ex)
		{
			Debug.LogError(ex);
			return default(T);
		}
		catch (System.Exception ex)
		{
			Debug.LogError(ex);
			return default(T);
		}
	}
}
