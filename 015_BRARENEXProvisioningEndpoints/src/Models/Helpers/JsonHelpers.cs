using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BRARENEX.Provisioning.Endpoints.Models.Helpers
{
    /// <summary>
    /// A SIP service's answer read as another type: its JSON (a text, or the object as JSON) read as T.
    /// </summary>
    public static class JsonHelpers
    {
        public static T FromJson<T>(this object value)
        {
            if (value == null) return default(T);
            var json = value as string ?? (value as JToken)?.ToString(Formatting.None) ?? JsonConvert.SerializeObject(value);
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
