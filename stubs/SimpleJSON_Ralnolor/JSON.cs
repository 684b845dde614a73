// Replacement for SimpleJSON_Ralnolor, the JSON reader bundled with Ralnolor: only what Ralnolor
// calls, handing the parsing and writing on to System.Text.Json. A node is an object (keys in
// order), an array or a plain value; a missing key reads as an empty node whose Value is "".
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;

namespace SimpleJSON_Ralnolor
{
	public static class JSON
	{
		public static JSONNode Parse(string aJSON)
		{
			using var document = JsonDocument.Parse(aJSON);
			return JSONNode.From(document.RootElement);
		}
	}

	public class JSONNode
	{
		List<KeyValuePair<string, JSONNode>> children;
		bool isArray;
		string value;

		public string Value => value ?? "";
		public int AsInt => int.TryParse(Value, out int i) ? i : 0;
		public int Count => children?.Count ?? 0;
		public string KeyFor(int index) => children[index].Key;

		public JSONNode this[string key]
		{
			// A missing key gives a new, detached node, so setting a key on it is lost. In
			// SimpleJSON, the placeholder it returns adds itself to the parent when assigned to.
			get => children?.FirstOrDefault(c => c.Key == key).Value ?? new JSONNode();
			set
			{
				children ??= new List<KeyValuePair<string, JSONNode>>();
				int at = children.FindIndex(c => c.Key == key);
				if (at < 0) children.Add(new KeyValuePair<string, JSONNode>(key, value));
				else children[at] = new KeyValuePair<string, JSONNode>(key, value);
			}
		}

		public JSONNode this[int index]
		{
			get => children != null && index >= 0 && index < children.Count ? children[index].Value : new JSONNode();
			set
			{
				children ??= new List<KeyValuePair<string, JSONNode>>();
				if (index >= 0 && index < children.Count) children[index] = new KeyValuePair<string, JSONNode>(children[index].Key, value);
				else children.Add(new KeyValuePair<string, JSONNode>(isArray ? null : index.ToString(), value));
			}
		}

		public static implicit operator JSONNode(string s) => new JSONNode { value = s };

		internal static JSONNode From(JsonElement e)
		{
			switch (e.ValueKind)
			{
				case JsonValueKind.Object:
					return new JSONNode { children = e.EnumerateObject().Select(p => new KeyValuePair<string, JSONNode>(p.Name, From(p.Value))).ToList() };
				case JsonValueKind.Array:
					return new JSONNode { isArray = true, children = e.EnumerateArray().Select(v => new KeyValuePair<string, JSONNode>(null, From(v))).ToList() };
				case JsonValueKind.String:
					return e.GetString();
				default:
					return e.GetRawText();
			}
		}

		/// <summary>
		/// The prefix is ignored and the output is compact, unlike SimpleJSON, whose ToJSON(prefix)
		/// indents nested levels.
		/// </summary>
		public string ToJSON(int prefix) => ToString();

		public override string ToString()
		{
			using var stream = new MemoryStream();
			using (var writer = new Utf8JsonWriter(stream)) Write(writer);
			return Encoding.UTF8.GetString(stream.ToArray());
		}

		void Write(Utf8JsonWriter writer)
		{
			if (children == null && !isArray && value != null) { writer.WriteStringValue(value); return; }
			if (isArray) writer.WriteStartArray(); else writer.WriteStartObject();
			foreach (var c in children ?? new List<KeyValuePair<string, JSONNode>>())
			{
				if (!isArray) writer.WritePropertyName(c.Key);
				(c.Value ?? new JSONNode { value = "" }).Write(writer);
			}
			if (isArray) writer.WriteEndArray(); else writer.WriteEndObject();
		}
	}
}
