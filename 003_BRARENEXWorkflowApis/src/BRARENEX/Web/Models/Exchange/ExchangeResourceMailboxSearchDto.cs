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

        /// <summary>
        /// The subscription whose resource mailboxes are listed, the tag and name (prefix) they
        /// are filtered by and the page (from 1; none: all); the Load flags say for which view
        /// (a partner's, a subscription's, a resource's: hidden mailboxes left out) and whether
        /// the password-reset state is read.
        /// </summary>
        public int SubscriptionId { get; set; }
        public string TagName { get; set; }
        public string Name { get; set; }
        public int? Page { get; set; }
        public bool LoadPartner { get; set; }
        public bool LoadSubscription { get; set; }
        public bool LoadResource { get; set; }
        public bool? LoadIsPasswordResetRequired { get; set; }
        [IgnoreDataMember]
        public string OrganizationName { get; set; }
    }
}
