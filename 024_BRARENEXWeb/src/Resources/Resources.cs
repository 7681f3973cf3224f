using System.Globalization;
using System.Resources;
using System.Threading;
using BRARENEX.Common.Resources;

namespace BRARENEX.Web.Resources
{
    /// <summary>
    /// The panel's general user-interface strings (resource set
    /// "BRARENEX.Common.Resources.Resources.language"), in the current UI culture.
    /// </summary>
    public static class Resources
    {
        private static readonly ResourceManager _resourceManager =
            new ResourceManager("BRARENEX.Common.Resources.Resources.language", typeof(StringsCaption).Assembly);

        public static ResourceManager ResourceManager
        {
            get { return _resourceManager; }
        }

        public static CultureInfo Culture
        {
            get { return Thread.CurrentThread.CurrentUICulture; }
        }

        /// <summary>
        /// Status text of an enabled item.
        /// </summary>
        public static string UIC60
        {
            get { return GetString("UIC60"); }
        }

        /// <summary>
        /// Status text of a disabled item.
        /// </summary>
        public static string UIC61
        {
            get { return GetString("UIC61"); }
        }

        private static string GetString(string key)
        {
            return ResourceManager.GetString(key, Culture) ?? key;
        }
    }
}
