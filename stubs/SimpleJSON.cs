// Replacement for SimpleJSON, a JSON library that no registry here serves: only what the game
// reads, with the parsing handed on to System.Text.Json. A missing key reads as "".
using System.Text.Json;

namespace SimpleJSON
{
	public static class JSON
	{
		public static JSONNode Parse(string json) { return new JSONNode(JsonDocument.Parse(json).RootElement); }
	}

	public class JSONNode
	{
		JsonElement element;
		public JSONNode(JsonElement element) { this.element = element; }

		public JSONNode this[string key]
		{
			get
			{
				JsonElement child;
				if (element.ValueKind == JsonValueKind.Object && element.TryGetProperty(key, out child)) return new JSONNode(child);
				return new JSONNode(default(JsonElement));
			}
		}

		public string Value
		{
			get
			{
				if (element.ValueKind == JsonValueKind.String) return element.GetString();
				return element.ValueKind == JsonValueKind.Undefined ? "" : element.GetRawText();
			}
		}
	}
}
