using System.Globalization;

namespace BRARENEX.Web.Common
{
    /// <summary>
    /// Settings of the signed-in user.
    /// </summary>
    public static class UserSetting
    {
        /// <summary>
        /// The panel's culture with the signed-in user's billing currency symbol, so amounts show in
        /// the user's currency.
        /// </summary>
        public static CultureInfo Culture
        {
            get
            {
                var culture = (CultureInfo)ApplicationSetting.CurrentWebCulture.Clone();
                culture.NumberFormat.CurrencySymbol = SessionObjects.BillingCurrencySymbol;
                return culture;
            }
        }
    }
}
