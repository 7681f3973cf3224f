// Stand-in for the fastJSON library, which no package registry here serves. It offers the two calls
// the panel's service clients make (JSON.ToObject<T> and the SerializeToString extension) and hands
// both to Newtonsoft.Json.
using Newtonsoft.Json;

namespace fastJSON
{
    /// <summary>
    /// Reads JSON text into objects.
    /// </summary>
    public static class JSON
    {
        /// <summary>
        /// Reads json into a new T.
        /// </summary>
        public static T ToObject<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}

namespace fastJSON.Extension
{
    /// <summary>
    /// Writes objects as JSON text.
    /// </summary>
    public static class ObjectExtensions
    {
        /// <summary>
        /// The JSON text of value.
        /// </summary>
        public static string SerializeToString(this object value)
        {
            return JsonConvert.SerializeObject(value);
        }
    }
}
