using BRARENEX.Workflow.Apis.Models.Shared;
using System.Runtime.Serialization;
using System.Web;

namespace BRARENEX.Web.Models.Exchange
{
    public class ExchangeResourceMailboxSearchDto: PaginationDto
    {
        public string DisplayName { get; set; }
        public int OrganizationId { get; set; }
        public string MailDomainName { get; set; }
        /// <summary>
        /// Defaults to true, so a search that omits it still sets this flag.
        /// </summary>
        public bool IsResourcemailbox { get; set; } = true;

        /// <summary>
        /// Both ignored members below stay out of data-contract serialization and must be set by
        /// server code.
        /// </summary>
        [IgnoreDataMember]
        public int IncludeResourceMailbox { get; set; }

        [IgnoreDataMember]
        public int OwnerId { get; set; }
        [IgnoreDataMember]
        public string OrganizationName { get; set; }
    }
}
