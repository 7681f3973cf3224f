using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Mailboxes
{
    /// <summary>
    /// The search of an organization's Exchange mailboxes.
    /// </summary>
    public class MailboxSearchModel : PaginationModel
    {
        public int OrganizationId { get; set; }
    }
}
