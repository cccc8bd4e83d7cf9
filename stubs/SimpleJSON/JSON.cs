// Replacement for SimpleJSON (JSON.Parse, JSONNode) with only what FBScript uses, handed on to System.Text.Json.
// A missing key gives a node that equals null, can itself be indexed and converts to a null string.
using System.Linq;
using System.Text.Json;

namespace SimpleJSON
{
	public static class JSON
	{
		public static JSONNode Parse(string text)
		{
			return new JSONNode(JsonDocument.Parse(text).RootElement);
		}
	}

	public class JSONNode
	{
		private readonly JsonElement? element;

		public JSONNode(JsonElement? element)
		{
			this.element = element?.ValueKind == JsonValueKind.Null ? null : element;
		}

		public JSONNode this[string key]
		{
			get { return new JSONNode(element?.ValueKind == JsonValueKind.Object && element.Value.TryGetProperty(key, out JsonElement value) ? value : null); }
		}

		public JSONNode this[int index]
		{
			get { return new JSONNode(element?.ValueKind == JsonValueKind.Array && index < Count ? element.Value[index] : null); }
		}

		public int Count
		{
			get { return element?.ValueKind == JsonValueKind.Array ? element.Value.GetArrayLength() : element?.ValueKind == JsonValueKind.Object ? element.Value.EnumerateObject().Count() : 0; }
		}

		public static implicit operator string(JSONNode node)
		{
			if (node?.element == null)
			{
				return null;
			}
			return node.element.Value.ValueKind == JsonValueKind.String ? node.element.Value.GetString() : node.element.Value.GetRawText();
		}

		public static bool operator ==(JSONNode node, object other)
		{
			return other == null ? node?.element == null : ReferenceEquals(node, other);
		}

		public static bool operator !=(JSONNode node, object other)
		{
			return !(node == other);
		}

		public override bool Equals(object other)
		{
			return this == other;
		}

		public override int GetHashCode()
		{
			return element.GetHashCode();
		}
	}
}
