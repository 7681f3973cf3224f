using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Transactions
{
    /// <summary>
    /// The JSON the stored settings groups keep (configurations.configValue).
    /// </summary>
    public static class CloneableHelpers
    {
        public static T FromJson<T>(string json)
        {
            return string.IsNullOrEmpty(json) ? default(T) : JsonConvert.DeserializeObject<T>(json);
        }

        public static T FromJson<T>(this object json)
        {
            return FromJson<T>(json as string);
        }

        public static string ToJson(this object value)
        {
            return JsonConvert.SerializeObject(value);
        }
    }
}
