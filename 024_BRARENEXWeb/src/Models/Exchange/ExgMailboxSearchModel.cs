using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Exchange
{
    /// <summary>
    /// Mailbox search filters for one organization, sent as the query of the back end's mailbox
    /// listing; paging fields come from PaginationModel.
    /// </summary>
    public class ExgMailboxSearchModel : PaginationModel
    {
        public string DisplayName { set; get; }
        public int OrganizationId { set; get; }
        public string MailDomainName { set; get; }
        public bool IsResourcemailbox { set; get; }
        public int IncludeResourceMailbox { set; get; }
        public string EmailAddress { set; get; }
        public string OfficeLocation { set; get; }
    }
}
