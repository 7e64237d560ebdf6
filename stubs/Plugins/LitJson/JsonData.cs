// Stand-in of LitJson's JsonData: holds any JSON value as a Newtonsoft JToken.
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LitJson
{
	[JsonConverter(typeof(JsonDataConverter))]
	public class JsonData
	{
		readonly JToken token;

		public JsonData(JToken token)
		{
			this.token = token ?? JValue.CreateNull();
		}

		public JsonData(string value) : this(new JValue(value)) { }

		public static implicit operator JsonData(string value)
		{
			return new JsonData(value);
		}

		public JToken Token { get { return token; } }

		// A string gives its text (as LitJson does); any other value gives compact JSON.
		public override string ToString()
		{
			if (token.Type == JTokenType.String) return (string)token;
			return token.ToString(Formatting.None);
		}
	}

	// Lets Newtonsoft read any JSON value into a JsonData field and write it back.
	public class JsonDataConverter : JsonConverter
	{
		public override bool CanConvert(Type objectType)
		{
			return objectType == typeof(JsonData);
		}

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			if (reader.TokenType == JsonToken.Null) return null;
			// Keep date-like strings inside the value as the text they were sent as.
			DateParseHandling dates = reader.DateParseHandling;
			reader.DateParseHandling = DateParseHandling.None;
			try { return new JsonData(JToken.ReadFrom(reader)); }
			finally { reader.DateParseHandling = dates; }
		}

		public override void WriteJson(Newtonsoft.Json.JsonWriter writer, object value, JsonSerializer serializer)
		{
			((JsonData)value).Token.WriteTo(writer);
		}
	}
}
