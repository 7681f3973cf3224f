using System.Configuration;

namespace BRARENEX.Web.Models.Common
{
    /// <summary>
    /// Values the models share across areas.
    /// </summary>
    public static class CommonHelpers
    {
        private const string DefaultSystemCurrencyCode = "USD";

        /// <summary>
        /// Code of the currency the panel bills in ("SystemCurrencyCode" of the appSettings; USD when
        /// not set).
        /// </summary>
        public static string GetSystemCurrencyCode()
        {
            return ConfigurationManager.AppSettings["SystemCurrencyCode"] ?? DefaultSystemCurrencyCode;
        }
    }
}
