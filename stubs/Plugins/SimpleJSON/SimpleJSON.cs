// Stand-in for the SimpleJSON plugin (JSON.Parse, JSONNode): parses with System.Text.Json and
// reads values the way the callers do. A missing key or a lookup on a non-object gives an empty
// node whose Value is "".
using System.Text.Json;

namespace SimpleJSON
{
	public class JSONNode
	{
		private readonly JsonElement m_Element;
		private readonly bool m_HasElement;
		private readonly string m_Text;

		internal JSONNode()
		{
			m_Text = string.Empty;
		}

		internal JSONNode(JsonElement element)
		{
			m_Element = element;
			m_HasElement = true;
		}

		internal JSONNode(string text)
		{
			m_Text = text;
		}

		public JSONNode this[string aKey]
		{
			get
			{
				JsonElement child;
				if (m_HasElement && m_Element.ValueKind == JsonValueKind.Object && m_Element.TryGetProperty(aKey, out child))
					return new JSONNode(child);
				return new JSONNode();
			}
		}

		/// <summary>
		/// A string's text, a number's or literal's raw text, an object's or array's JSON.
		/// </summary>
		public string Value
		{
			get
			{
				if (!m_HasElement)
					return m_Text;
				switch (m_Element.ValueKind)
				{
					case JsonValueKind.String:
						return m_Element.GetString();
					case JsonValueKind.Null:
					case JsonValueKind.Undefined:
						return string.Empty;
					default:
						return m_Element.GetRawText();
				}
			}
		}

		public override string ToString()
		{
			return Value;
		}
	}

	public static class JSON
	{
		/// <summary>
		/// Text that is not JSON is kept as a plain value with no children.
		/// </summary>
		public static JSONNode Parse(string aJSON)
		{
			if (aJSON == null)
				return new JSONNode();
			try
			{
				using (JsonDocument doc = JsonDocument.Parse(aJSON))
					return new JSONNode(doc.RootElement.Clone());
			}
			catch (JsonException)
			{
				return new JSONNode(aJSON.Trim());
			}
		}
	}
}
