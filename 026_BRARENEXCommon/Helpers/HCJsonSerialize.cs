using Newtonsoft.Json;

namespace BRARENEX.Common.Helpers
{
    /// <summary>
    /// An object as the JSON text it is logged with.
    /// </summary>
    public static class HCJsonSerialize
    {
        public static string SerializeObject(object value)
        {
            return JsonConvert.SerializeObject(value, new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore });
        }
    }
}
