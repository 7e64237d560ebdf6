// Stand-in of LitJson's JsonWriter: writes compact JSON into a StringBuilder through Newtonsoft's JsonTextWriter.
using System.IO;
using System.Text;
using Newtonsoft.Json;

namespace LitJson
{
	public class JsonWriter
	{
		readonly JsonTextWriter writer;

		public JsonWriter(StringBuilder sb)
		{
			writer = new JsonTextWriter(new StringWriter(sb));
			writer.Formatting = Formatting.None;
		}

		public void WriteArrayStart() { writer.WriteStartArray(); writer.Flush(); }
		public void WriteArrayEnd() { writer.WriteEndArray(); writer.Flush(); }
		public void WriteObjectStart() { writer.WriteStartObject(); writer.Flush(); }
		public void WriteObjectEnd() { writer.WriteEndObject(); writer.Flush(); }
		public void WritePropertyName(string name) { writer.WritePropertyName(name); writer.Flush(); }
		/// <summary>
		/// Only strings here; LitJson's JsonWriter also writes bool and number values.
		/// </summary>
		public void Write(string value) { writer.WriteValue(value); writer.Flush(); }
	}
}
