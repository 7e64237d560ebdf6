// Stand-in of LitJson's JsonException: the error LitJson raises on bad JSON.
using System;

namespace LitJson
{
	public class JsonException : Exception
	{
		public JsonException() { }
		public JsonException(string message) : base(message) { }
		public JsonException(string message, Exception inner) : base(message, inner) { }
	}
}
