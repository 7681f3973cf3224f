using System.Configuration;

namespace BRARENEX.Web.Common.Helpers
{
    /// <summary>
    /// Settings the panel's pages share.
    /// </summary>
    public static class PublicHelper
    {
        /// <summary>
        /// The number of rows a page of a list shows (appSettings "PageSize", 20 when unset).
        /// </summary>
        public static int GetPageSize()
        {
            int size;
            return int.TryParse(ConfigurationManager.AppSettings["PageSize"], out size) && size > 0 ? size : 20;
        }
    }
}
