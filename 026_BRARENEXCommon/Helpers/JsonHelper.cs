namespace BRARENEX.Common.Helpers
{
    /// <summary>
    /// JSON text to objects.
    /// </summary>
    public static class JsonHelper
    {
        /// <summary>
        /// The object the JSON text holds (default for a blank text).
        /// </summary>
        public static T JsonDeserialize<T>(string json)
        {
            return string.IsNullOrWhiteSpace(json) ? default(T) : Helper.ParseObjectFromString<T>(json);
        }
    }
}
