// Stand-in for the SimpleJSON parser that ships inside I2 Localization (I2.Loc.SimpleJSON), over the BCL's
// System.Text.Json. A node's ToString() gives its JSON text (a string keeps its quotes); a missing key gives a node
// whose text is empty.
using System.Text.Json;

namespace I2.Loc.SimpleJSON
{
    /// <summary>
    /// A parsed JSON value.
    /// </summary>
    public class JSONNode
    {
        private readonly JsonElement? _element;

        internal JSONNode(JsonElement? element)
        {
            _element = element;
        }

        public JSONNode this[string aKey]
        {
            get
            {
                JsonElement child;
                if (_element.HasValue && _element.Value.ValueKind == JsonValueKind.Object && _element.Value.TryGetProperty(aKey, out child))
                {
                    return new JSONNode(child);
                }
                return new JSONNode(null);
            }
        }

        public override string ToString()
        {
            return _element.HasValue ? _element.Value.GetRawText() : string.Empty;
        }
    }

    /// <summary>
    /// Parses JSON text.
    /// </summary>
    public static class JSON
    {
        public static JSONNode Parse(string aJSON)
        {
            using (var document = JsonDocument.Parse(aJSON))
            {
                return new JSONNode(document.RootElement.Clone());
            }
        }
    }
}
