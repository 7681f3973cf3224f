namespace BRARENEX.Web.Common.Utils
{
    /// <summary>
    /// Fixed values of the Office 365 pages.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// SKU part number of the Skype for Business Online (Plan 2) licence, which a user needs for Skype Online policies.
        /// </summary>
        public const string OnlinePlan2 = "MCOSTANDARD";
    }
}
