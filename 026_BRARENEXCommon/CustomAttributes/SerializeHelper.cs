using Newtonsoft.Json;

namespace BRARENEX.Common.CustomAttributes
{
    /// <summary>
    /// JSON conversion of the values entities keep as JSON text.
    /// </summary>
    public static class SerializeHelper
    {
        /// <summary>
        /// The object the JSON text describes; null or empty text gives default(T). Malformed JSON
        /// throws JsonException.
        /// </summary>
        public static T ConvertJsonToEntity<T>(string json)
        {
            return string.IsNullOrEmpty(json) ? default(T) : JsonConvert.DeserializeObject<T>(json);
        }
    }
}
