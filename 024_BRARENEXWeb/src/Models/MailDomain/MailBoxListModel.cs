namespace BRARENEX.Web.Models.MailDomain
{
    /// <summary>
    /// A mail domain's mailboxes page.
    /// </summary>
    public class MailBoxListModel
    {
        public int MailDomainId { get; set; }
        public string MailDomainName { get; set; }
    }
}
