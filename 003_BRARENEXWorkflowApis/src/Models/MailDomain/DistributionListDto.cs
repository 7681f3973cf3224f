/*
 * Describes one distribution list for request and response bodies, adding to the inherited status
 * fields its ids, owner, mailbox, domain and members. Model validation rejects a null or empty
 * DistributionListName.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using BRARENEX.Workflow.Apis.Models.Shared;

namespace BRARENEX.Workflow.Apis.Models.MailDomain
{
    public class DistributionListDto : StatusDto
    {
        public int DistributionListId { get; set; }
        public int OwnerId { get; set; }
        public int MailBoxId { get; set; }
        public string MailBoxName { get; set; }
        [Required]
        public string DistributionListName { get; set; }
        public int MailDomainId { get; set; }
        public string MailDomainName { get; set; }
        public List<string> MembersList { get; set; }
        public string Members { get; set; }
        /// <summary>
        /// Left out of data-contract serialization, so it does not travel in such payloads.
        /// </summary>
        [IgnoreDataMember]
        public int ApiUserId { get; set; }
    }
}
