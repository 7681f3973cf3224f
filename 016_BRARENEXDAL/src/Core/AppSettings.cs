using System.Configuration;

namespace BRARENEX.DAL.Core
{
    /// <summary>
    /// Settings the paged reads fall back on, from the application's appSettings.
    /// </summary>
    public static class AppSettings
    {
        /// <summary>
        /// The page size used when a search names none: appSettings "PageSize", else 10.
        /// </summary>
        public static int PageSize
        {
            get
            {
                int pageSize;
                return int.TryParse(ConfigurationManager.AppSettings["PageSize"], out pageSize) && pageSize > 0 ? pageSize : 10;
            }
        }
    }
}
