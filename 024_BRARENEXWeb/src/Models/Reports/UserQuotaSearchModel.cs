namespace BRARENEX.Web.Models.Reports
{
    /// <summary>
    /// The quota report of one user, searched by its name.
    /// </summary>
    public class UserQuotaSearchModel : QuotaReportSearchModel
    {
        public string UserName { get; set; }
        public string SearchString { get; set; }
    }
}
