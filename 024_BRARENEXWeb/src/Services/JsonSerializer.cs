using Newtonsoft.Json;

namespace BRARENEX.Web.Services
{
    /// <summary>
    /// Writes a model as JSON (for the pages that keep a model in the cache between requests).
    /// </summary>
    public static class JsonSerializer
    {
        public static string SerializeToString<T>(T value)
        {
            return JsonConvert.SerializeObject(value);
        }
    }
}
