using System.Configuration;

namespace BRARENEX.Web.Common
{
    /// <summary>
    /// The panel's connection settings the Exchange pages read.
    /// </summary>
    public static class HCConstants
    {
        /// <summary>
        /// Whether the panel reaches Exchange through Microsoft's connection (app setting "MsftConnection"), which
        /// changes no mailbox property; false when unset.
        /// </summary>
        public static bool MsftConnection
        {
            get { return "true".Equals(ConfigurationManager.AppSettings["MsftConnection"], System.StringComparison.OrdinalIgnoreCase); }
        }
    }
}
