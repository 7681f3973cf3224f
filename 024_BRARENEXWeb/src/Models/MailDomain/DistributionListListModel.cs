namespace BRARENEX.Web.Models.MailDomain
{
    /// <summary>
    /// A mail domain's mailing lists page.
    /// </summary>
    public class DistributionListListModel
    {
        public int MailDomainId { get; set; }
        public string MailDomainName { get; set; }
    }
}
