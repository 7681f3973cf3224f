using System.Globalization;

namespace BRARENEX.Web.Common
{
    /// <summary>
    /// Settings of the panel as a whole.
    /// </summary>
    public static class ApplicationSetting
    {
        /// <summary>
        /// The culture the panel serves the current request in.
        /// </summary>
        public static CultureInfo CurrentWebCulture
        {
            get { return CultureInfo.CurrentCulture; }
        }
    }
}
