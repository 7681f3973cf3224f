using Newtonsoft.Json;

namespace BRARENEX.Common.Helpers
{
    /// <summary>
    /// JSON text to and from the objects the service clients send and read.
    /// </summary>
    public static class Parser
    {
        /// <summary>
        /// Reads a JSON answer as T; a blank answer gives T's default.
        /// </summary>
        public static T Parse<T>(string json)
        {
            return string.IsNullOrWhiteSpace(json) ? default(T) : JsonConvert.DeserializeObject<T>(json);
        }

        /// <summary>
        /// The JSON text of an object, for a request body.
        /// </summary>
        public static string GetJsonString(object input)
        {
            return JsonConvert.SerializeObject(input);
        }
    }
}
