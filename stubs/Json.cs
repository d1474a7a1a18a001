// Replacement for the small JSON library whose Json.Deserialize GPSDK.getUser calls: the parsing
// is handed on to System.Text.Json. An object becomes a Dictionary<string, object>, an array a
// List<object>, a whole number a long, another number a double.
using System.Collections.Generic;
using System.Text.Json;

public static class Json
{
	public static object Deserialize(string json)
	{
		using (JsonDocument document = JsonDocument.Parse(json))
		{
			return ToObject(document.RootElement);
		}
	}

	private static object ToObject(JsonElement element)
	{
		switch (element.ValueKind)
		{
			case JsonValueKind.Object:
				Dictionary<string, object> dic = new Dictionary<string, object>();
				foreach (JsonProperty property in element.EnumerateObject())
				{
					dic[property.Name] = ToObject(property.Value);
				}
				return dic;
			case JsonValueKind.Array:
				List<object> list = new List<object>();
				foreach (JsonElement item in element.EnumerateArray())
				{
					list.Add(ToObject(item));
				}
				return list;
			case JsonValueKind.String:
				return element.GetString();
			case JsonValueKind.Number:
				long number;
				return element.TryGetInt64(out number) ? (object)number : element.GetDouble();
			case JsonValueKind.True:
				return true;
			case JsonValueKind.False:
				return false;
			default:
				return null;
		}
	}
}
