// Stand-in for the MiniJSON serializer that ships with the Facebook SDK (Facebook.MiniJSON.Json), over the BCL's
// System.Text.Json: dictionaries, lists, strings, numbers, booleans and null.
using System.Text.Json;

namespace Facebook.MiniJSON
{
    /// <summary>
    /// Turns plain objects into JSON text.
    /// </summary>
    public static class Json
    {
        public static string Serialize(object obj)
        {
            return JsonSerializer.Serialize(obj);
        }
    }
}
