using System.Globalization;

namespace BRARENEX.Common.Helpers
{
    public static partial class Helper
    {
        /// <summary>
        /// Dates as the pages show them.
        /// </summary>
        public static class DateTimeHelper
        {
            public static class HelperMethods
            {
                /// <summary>
                /// The culture of the request's language, whose patterns format the dates shown.
                /// </summary>
                public static CultureInfo LanguageCultureInfo => CultureInfo.CurrentUICulture;
            }
        }
    }
}
