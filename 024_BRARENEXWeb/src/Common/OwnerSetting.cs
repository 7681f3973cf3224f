using System.Globalization;

namespace BRARENEX.Web.Common
{
    /// <summary>
    /// Settings of the owner of the signed-in user.
    /// </summary>
    public static class OwnerSetting
    {
        /// <summary>
        /// The panel's culture with the owner's billing currency symbol, so amounts show in the
        /// owner's currency.
        /// </summary>
        public static CultureInfo Culture
        {
            get
            {
                var culture = (CultureInfo)ApplicationSetting.CurrentWebCulture.Clone();
                culture.NumberFormat.CurrencySymbol = SessionObjects.OwnerBillingCurrencySymbol;
                return culture;
            }
        }
    }
}
