using Newtonsoft.Json;

namespace BRARENEX.Common.Helpers
{
    /// <summary>
    /// Objects kept as text (an organization's custom settings, a plan's service plans): JSON both ways.
    /// </summary>
    public static partial class Helper
    {
        public static string StringifyObject(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        public static T ParseObjectFromString<T>(string value)
        {
            return string.IsNullOrEmpty(value) ? default(T) : JsonConvert.DeserializeObject<T>(value);
        }
    }
}
