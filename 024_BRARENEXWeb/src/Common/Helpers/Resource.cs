namespace BRARENEX.Web.Common.Helpers
{
    /// <summary>
    /// The report pages' titles and messages, from the Resources set of the current language.
    /// </summary>
    public static class Resource
    {
        public static string ManageResources => Localizer.T("Resources", nameof(ManageResources));
        public static string BillingReports => Localizer.T("Resources", nameof(BillingReports));
        public static string ExchangeReportColumnsException => Localizer.T("Resources", nameof(ExchangeReportColumnsException));
    }
}
