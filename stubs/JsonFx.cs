// Stand-in for the JsonFx JSON library, which no package registry serves: the reading and writing
// are handed to System.Text.Json. Objects come back as Dictionary<string, object>, arrays as
// object[], whole numbers as int and other numbers as double.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace JsonFx.Json
{
	public class JsonWriter
	{
		public static string Serialize(object value)
		{
			return JsonSerializer.Serialize(value);
		}
	}

	public class JsonReader
	{
		private readonly string text_;

		public JsonReader(string text)
		{
			text_ = text;
		}

		public T Deserialize<T>()
		{
			using (JsonDocument document = JsonDocument.Parse(text_))
			{
				return (T)toObject(document.RootElement);
			}
		}

		private static object toObject(JsonElement element)
		{
			switch (element.ValueKind)
			{
				case JsonValueKind.Object:
					return element.EnumerateObject().ToDictionary(p => p.Name, p => toObject(p.Value));
				case JsonValueKind.Array:
					return element.EnumerateArray().Select(toObject).ToArray();
				case JsonValueKind.String:
					return element.GetString();
				case JsonValueKind.Number:
					int whole;
					return element.TryGetInt32(out whole) ? whole : (object)element.GetDouble();
				case JsonValueKind.True:
					return true;
				case JsonValueKind.False:
					return false;
				default:
					return null;
			}
		}
	}
}
