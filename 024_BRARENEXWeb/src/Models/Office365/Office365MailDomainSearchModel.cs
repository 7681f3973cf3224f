/*
 * Carries the filters of an Office 365 mail domain search (owner, organization and Flag) together
 * with its paging fields.
 */
using System.Web;
using BRARENEX.Web.Attributes.Validation;
using BRARENEX.Web.Models.Shared;

namespace BRARENEX.Web.Models.Office365
{
    public class Office365MailDomainSearchModel : PaginationModel
    {
        public int OwnerId { get; set; }
        public int OrganizationId { get; set; }
        public string Flag { get; set; }
    }
}
