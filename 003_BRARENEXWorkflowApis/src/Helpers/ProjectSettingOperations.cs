using System.Configuration;
using Newtonsoft.Json;

namespace BRARENEX.Workflow.Apis.Helpers
{
    /// <summary>
    /// The program's settings (appSettings) read as the type asked for, from their JSON form (a list
    /// as ["a","b"]).
    /// </summary>
    public static class ProjectSettingOperations
    {
        /// <summary>
        /// The setting's value, or the type's default when it is not set.
        /// </summary>
        public static T GetSetting<T>(string key)
        {
            var value = ConfigurationManager.AppSettings[key];
            return value == null ? default(T) : JsonConvert.DeserializeObject<T>(value);
        }
    }
}
