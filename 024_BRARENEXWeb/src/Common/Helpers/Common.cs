namespace BRARENEX.Web.Common.Helpers
{
    using BRARENEX.Web.Models.Reports;

    /// <summary>
    /// Who the billing dashboards are about: the signed-in user or a vendor's profile it opened.
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// The billing stats of a user (the signed-in one when userId is 0), opening on its total invoices summary.
        /// </summary>
        public static BillingStatsSearchModel SetAccessType(int userId)
        {
            return new BillingStatsSearchModel
            {
                UserId = userId == 0 ? SessionObjects.LoginedUserId : userId,
                AccessType = 1
            };
        }

        /// <summary>
        /// Whether the signed-in user sells to users of its own (the host or a reseller), so its dashboards show vendor figures.
        /// </summary>
        public static bool IsAccessingVendorProfile()
        {
            return SessionObjects.IsHost || SessionObjects.IsReseller;
        }
    }
}
