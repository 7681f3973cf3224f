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

        /// <summary>
        /// How many kinds of ability a template's mail may be sent for ("NumberOfAbilityTypes" of
        /// the appSettings; none when not set).
        /// </summary>
        public static int GetNumberOfAbilityTypes()
        {
            int number;
            return int.TryParse(ConfigurationManager.AppSettings["NumberOfAbilityTypes"], out number) ? number : 0;
        }
    }
}
