namespace BRARENEX.Web.Models.MailDomain
{
    /// <summary>
    /// A mailbox's email addresses page.
    /// </summary>
    public class MailboxAliasListModel
    {
        public int MailDomainId { get; set; }
        public int MailBoxId { get; set; }
        public string MailBoxName { get; set; }
        public string MailDomainName { get; set; }
    }
}
