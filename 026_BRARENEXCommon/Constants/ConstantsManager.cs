using System;
using System.Collections.Concurrent;

namespace BRARENEX.Common.Constants
{
    /// <summary>
    /// Values the back end keeps while it runs, by name (how many records the PKI tool generated, whether
    /// the last configured operation saved was a new one), shared by every request.
    /// </summary>
    public static class ConstantsManager
    {
        #region Names

        /// <summary>
        /// 1 when the last configured operation saved was added, 0 when it was updated.
        /// </summary>
        public const string ConfiguredOprRestored = "ConfiguredOprRestored";

        /// <summary>
        /// How many records the PKI tool has generated.
        /// </summary>
        public const string PKICount = "PKICount";

        #endregion

        private static readonly ConcurrentDictionary<string, object> _properties = new ConcurrentDictionary<string, object>();

        public static void SetProperty(string name, object value)
        {
            _properties[name] = value;
        }

        /// <summary>
        /// The value kept under the name, as T; T's default when none is.
        /// </summary>
        public static T GetProperty<T>(string name)
        {
            object value;
            return _properties.TryGetValue(name, out value) && value != null
                ? (T)Convert.ChangeType(value, typeof(T))
                : default(T);
        }
    }
}
